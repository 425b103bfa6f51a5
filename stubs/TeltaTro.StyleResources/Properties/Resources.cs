// Stand-in for the host program's style assembly: its string resources, in plain English.
namespace TeltaTro.StyleResources.Properties
{
    public static class Resources
    {
        public static string UndoButton_Label_Undo
        {
            get { return "Undo"; }
        }

        public static string UndoButton_Label_Redo
        {
            get { return "Redo"; }
        }
    }
}
