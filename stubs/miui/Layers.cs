// Stand-in for the host program (GIS application): its map layers and their label properties.
using TeltaTro.Types;

namespace TeltaTro.MiPro.Dialogs
{
    public enum LayerType
    {
        FeatureLayer,
        RasterLayer
    }

    /// <summary>
    /// A property value of one layer, or of several merged layers; a value that differs between
    /// the merged layers is null (mixed).
    /// </summary>
    public struct LayerPropertyValue<T>
    {
        public LayerPropertyValue(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public static implicit operator LayerPropertyValue<T>(T value)
        {
            return new LayerPropertyValue<T>(value);
        }
    }

    /// <summary>
    /// The label properties of a layer.
    /// </summary>
    public class LayerProps
    {
        public LayerProps()
        {
            Expression = string.Empty;
            AbbreviationExpression = string.Empty;
        }

        public LayerProps(LayerProps other)
        {
            Expression = other.Expression;
            AbbreviationExpression = other.AbbreviationExpression;
            HasLineObj = other.HasLineObj;
        }

        public LayerPropertyValue<string> Expression { get; set; }
        public LayerPropertyValue<string> AbbreviationExpression { get; set; }
        public bool HasLineObj { get; set; }

        /// <summary>
        /// Merges the properties of one more layer: a value that differs becomes mixed.
        /// </summary>
        public void Merge(LayerProps other, LayerDefinition layer)
        {
            if (!Equals(Expression.Value, other.Expression.Value))
                Expression = default;
            if (!Equals(AbbreviationExpression.Value, other.AbbreviationExpression.Value))
                AbbreviationExpression = default;
            HasLineObj |= other.HasLineObj;
        }

        /// <summary>
        /// Writes these properties into a layer's properties; mixed values are left as they are.
        /// Records the label settings the layer then has.
        /// </summary>
        public void SetLabelProps(LayerProps target)
        {
            if (Expression.Value != null)
                target.Expression = Expression;
            if (AbbreviationExpression.Value != null)
                target.AbbreviationExpression = AbbreviationExpression;
            MapBasicLog.Record($"label with {target.Expression.Value} abbreviation {target.AbbreviationExpression.Value}");
        }
    }

    /// <summary>
    /// A layer of a map.
    /// </summary>
    public class LayerDefinition
    {
        public LayerDefinition(string tableName, LayerType type)
        {
            TableName = tableName;
            Type = type;
        }

        public LayerPropertyValue<string> TableName { get; }
        public LayerType Type { get; }
        public LayerProps LabelProps { get; } = new LayerProps();
    }
}
