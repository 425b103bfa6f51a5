/*
 * Entry of the label expression list: a name plus a type marking it as a table column, a custom
 * expression, or the trailing ellipsis entry.
 */
namespace TeltaTro.Commands
{
    public class ExpressionItem
    {
        public enum ItemType
        {
            Column,
            Expression,
            ExpressionItem,
        }

        public string Name { get; set; }

        public ItemType Type { get; set; }
    }
}
