/*
 * Drives LayerPropsController through a CoreController whose table columns and layer definitions
 * are filled in by each test, with every layer on map 1. A selection event makes the controller
 * build its expression lists from the columns of the selected layers' common table. A choice or
 * ApplyChanges then writes label settings back into the selected layers, but only while those
 * layers share a table and are all feature layers.
 */
using System.Collections.Generic;
using System.Linq;
using GartaTix;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.MiPro.Dialogs;
using Xunit;

namespace TeltaTro.Controls.Tests
{
    public class LayerPropsControllerTests
    {
        /// <summary>
        /// The last entry of every expression list, which sits after the columns and any current
        /// expression.
        /// </summary>
        private const string Ellipsis = "Expression...";

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test starts with an
        /// empty core controller and a new controller.
        /// </summary>
        private readonly CoreController _core = new CoreController();
        private readonly LayerPropsController _controller = new LayerPropsController();

        public LayerPropsControllerTests()
        {
            _core.TableColumns["Cities"] = new List<string> { "Name", "Pop" };
            _core.TableColumns["Roads"] = new List<string> { "Name" };
            _controller.CoreController = _core;
        }

        private LayerDefinition AddLayer(int layerId, string table, string expression, LayerType type = LayerType.FeatureLayer)
        {
            var layer = new LayerDefinition(table, type);
            // The abbreviation is given the same text as the label expression, so both lists can
            // be checked against one expectation.
            layer.LabelProps.Expression = expression;
            layer.LabelProps.AbbreviationExpression = expression;
            // The key is (map id, layer id), and every test layer is placed on map 1.
            _core.Layers[(1, layerId)] = layer;
            return layer;
        }

        private void Select(params int[] layerIds)
        {
            // Each id is paired with map 1 to match the keys used in AddLayer, and the sender is
            // left null.
            _controller.LayerSelectionChanged(null, new LayerSelectionEventArgs(layerIds.Select(id => new KeyValuePair<int, int>(1, id)).ToList()));
        }

        [Fact]
        public void SelectingAnExpression_WritesItToEverySelectedLayer()
        {
            var first = AddLayer(1, "Cities", "Name");
            var second = AddLayer(2, "Cities", "Name");
            Select(1, 2);

            Assert.Equal("Name", _controller.LabelProps.Expression.Value);
            Assert.True(_controller.IsExpressionEnabled);
            Assert.Equal(new[] { "Name", "Pop", Ellipsis }, _controller.ExpressionData.Select(i => i.Name));

            // Index 1 is the "Pop" column, in the list Name, Pop, Expression....
            _controller.OnExpressionSelection(_controller.ExpressionData[1]);

            Assert.Equal("Pop", first.LabelProps.Expression.Value);
            Assert.Equal("Pop", second.LabelProps.Expression.Value);
        }

        [Fact]
        public void Lists_HoldColumnsThenTheCurrentExpressionThenTheEllipsis_UnlessExpressionsAreMixed()
        {
            AddLayer(1, "Cities", "Name + Pop");
            AddLayer(2, "Cities", "Name + Pop");
            AddLayer(3, "Cities", "Pop");
            // Both selected layers share "Name + Pop", which is not a column, so it is listed
            // after the columns with the Expression type, ahead of the ellipsis.
            Select(1, 2);

            Assert.Equal(new[] { "Name", "Pop", "Name + Pop", Ellipsis }, _controller.ExpressionData.Select(i => i.Name));
            Assert.Equal(new[] { ExpressionItem.ItemType.Column, ExpressionItem.ItemType.Column, ExpressionItem.ItemType.Expression, ExpressionItem.ItemType.ExpressionItem },
                _controller.ExpressionData.Select(i => i.Type));
            Assert.Equal(new[] { "Name", "Pop", "Name + Pop", Ellipsis }, _controller.AbbreviationExpressionData);

            // "Name + Pop" and "Pop" differ, so no current expression is shown and no entry for
            // one is added.
            Select(1, 3);

            Assert.Null(_controller.LabelProps.Expression.Value);
            Assert.Null(_controller.LabelProps.AbbreviationExpression.Value);
            Assert.Equal(new[] { "Name", "Pop", Ellipsis }, _controller.ExpressionData.Select(i => i.Name));
            Assert.Equal(new[] { "Name", "Pop", Ellipsis }, _controller.AbbreviationExpressionData);
        }

        [Fact]
        public void MixedTablesOrANonFeatureLayer_ListNothingAndApplyNothing()
        {
            var city = AddLayer(1, "Cities", "Name");
            AddLayer(2, "Roads", "Name");
            var raster = AddLayer(3, "Cities", "Name", LayerType.RasterLayer);

            // Cities and Roads are different tables, so there is no common column list.
            Select(1, 2);
            Assert.False(_controller.IsExpressionEnabled);
            Assert.Empty(_controller.ExpressionData);

            // Layer 3 is a raster layer, which turns labels off for the whole selection.
            Select(1, 3);
            Assert.False(_controller.LabelsExist);
            Assert.Empty(_controller.ExpressionData);
            _controller.LabelProps.Expression = "Pop";
            // Apply is run with a new expression, yet neither layer of the mixed selection
            // changes.
            _controller.ApplyChanges();
            Assert.Equal("Name", raster.LabelProps.Expression.Value);
            Assert.Equal("Name", city.LabelProps.Expression.Value);
        }
    }
}
