/*
 * Lazily created shared view model that merges the label properties of every selected layer into
 * one LabelProps for editing and writes edits back to each layer. LayerSelectionChanged resolves
 * the selected key/value pairs through CoreController into layer definitions. RePopulate then
 * merges their label properties and rebuilds the lists behind the expression and abbreviation
 * expression choices. LayerUpdated re-reads the layers after AddLayer events, and ApplyChanges
 * writes LabelProps back with _blockUpdate set. The populating flags keep selection callbacks from
 * applying changes while the lists are rebuilt. CoreController must be set before selection events
 * have any effect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using TeltaTro.Commands;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.Types;
using GartaTix;

namespace TeltaTro.Commands
{
    public class LayerPropsController : INotifyPropertyChanged
    {
        #region Private Members

        private LayerProps _layerLabelProps = new LayerProps();
        private IList<LayerDefinition> _layerList;
        private ObservableCollection<ExpressionItem> _expressionData = new ObservableCollection<ExpressionItem>();
        private ObservableCollection<string> _abbreviationExpressionData = new ObservableCollection<string>();
        /// <summary>
        /// Number of column entries at the start of ExpressionData; SetNewExpression uses it to
        /// find the slot just after the columns.
        /// </summary>
        private int _numTableColumns = 0;
        private string _expression;
        private bool _labelsExist = true;
        private bool _isExpressionEnabled = false;
        /// <summary>
        /// Set while the lists are refilled so selection callbacks raised by the refill do not
        /// write to the layers.
        /// </summary>
        private bool _populatingExpressionData = false;
        private bool _populatingAbbreviationExpressionData = false;
        /// <summary>
        /// Makes LayerUpdated ignore events while ApplyChanges is writing.
        /// </summary>
        private bool _blockUpdate = false;

        /// <summary>
        /// Static, so shared across instances; counts AddLayer events since the last refresh,
        /// starting at 1.
        /// </summary>
        private static int _numLayerSelected = 1;
        /// <summary>
        /// Kept so LayerUpdated can resolve the definitions again.
        /// </summary>
        private IEnumerable<KeyValuePair<int, int>> _selectedLayers;

        #endregion

        #region Public Properties

        public LayerProps LabelProps
        {
            get { return _layerLabelProps; }
            set
            {
                _layerLabelProps = value;
                OnPropertyChanged();
            }
        }

        public ICoreController CoreController { get; set; }

        #endregion

        #region Singleton

        private static LayerPropsController _instance = null;

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public static LayerPropsController LayerController
        {
            get { return _instance??(_instance=new LayerPropsController()); }
        }
        #endregion

        /// <summary>
        /// Entries with a negative key or value are dropped. LabelsExist is reset to true before
        /// RePopulate, which clears it on any non-feature layer; in that case the list is emptied
        /// and a blank LabelProps is shown. If no layers remain, RePopulate returns null and
        /// LabelProps is left unchanged.
        /// </summary>
        public void LayerSelectionChanged(object sender, LayerSelectionEventArgs e)
        {
            if (CoreController != null && e.Items != null)
            {
                _selectedLayers = e.Items;
                _numLayerSelected = 1;
                LabelsExist = true;
                _layerList = e.Items.Where(item => item.Key >= 0 && item.Value >= 0).Select(x=>CoreController.GetLayerDefinition(x.Key,x.Value)).ToList();
                LayerProps mergedLabelProps = RePopulate();

                if (LabelsExist == false)
                {
                    _layerList.Clear();
                    LabelProps = new LayerProps();
                }
                else
                {
                    if (mergedLabelProps != null)
                        LabelProps = mergedLabelProps;
                }
            }
        }

        /// <summary>
        /// Starts from a copy of the first layer's props and merges each layer into it, the first
        /// one included. It also records whether the table, expression or abbreviation expression
        /// differ from the first layer's. For example, two layers on one table with expressions
        /// "Name" and "ID" give singleTable true and expMixed true. The column list is built, but
        /// Expression is set to null. The table passed on is the last one visited.
        /// </summary>
        private LayerProps RePopulate()
        {
            LayerProps mergedLabelProps = null;

            if (_layerList == null || !_layerList.Any())
                return null;
            mergedLabelProps = new LayerProps(_layerList[0].LabelProps);
            string initTableName = _layerList[0].TableName.Value;
            string initExprName = _layerList[0].LabelProps.Expression.Value;
            string initAbbrExprName = _layerList[0].LabelProps.AbbreviationExpression.Value;

            string newExprName = "";
            string newAbbrExprName = "";
            string newTableName = "";
            bool expMixed = false;
            bool abbrExpMixed = false;

            bool singleTable = true;
            foreach (LayerDefinition def in _layerList)
            {
                newTableName = def.TableName.Value;
                // Stops at the first non-feature layer; the list updates that follow then only
                // clear their lists.
                if (def.Type != LayerType.FeatureLayer)
                {
                    LabelsExist = false;
                    mergedLabelProps.HasLineObj = false;
                    break;
                }


                mergedLabelProps.Merge(def.LabelProps, def);

                newExprName = def.LabelProps.Expression.Value;
                newAbbrExprName = def.LabelProps.AbbreviationExpression.Value;

                if (singleTable && string.Compare(initTableName, newTableName, StringComparison.Ordinal) != 0)
                    singleTable = false;

                if (string.Compare(initExprName, newExprName, StringComparison.Ordinal) != 0)
                    expMixed = true;

                if (string.Compare(initAbbrExprName, newAbbrExprName, StringComparison.Ordinal) != 0)
                    abbrExpMixed = true;
            }
            UpdateExpressionData(newTableName, newExprName, singleTable, expMixed);
            UpdateAbbreviationExpressionData(newTableName, newAbbrExprName, singleTable, abbrExpMixed);

            return mergedLabelProps;
        }


        /// <summary>
        /// A null argument passes the filter, and non-AddLayer events are ignored. The refresh
        /// waits for one event per selected layer. For example, with three layers the counter goes
        /// from 1 to 2 to 3, the third event refreshes, and the counter resets to 1.
        /// </summary>
        public void LayerUpdated(object sender, LayerEventArgs e)
        {
            if (e != null && e.EventType != LayerEventTypes.AddLayer)
                return;

            if (_blockUpdate == true || _layerList == null)
                return;
            if (_numLayerSelected != _layerList.Count)
            {
                _numLayerSelected++;
                return;
            }
            if (CoreController != null && _selectedLayers != null)
            {
                _layerList =
                    _selectedLayers.Where(item => item.Key >= 0 && item.Value >= 0)
                        .Select(x => CoreController.GetLayerDefinition(x.Key, x.Value))
                        .ToList();
                LabelProps = RePopulate();
            }
            _numLayerSelected = 1;
        }


        /// <summary>
        /// _blockUpdate is cleared just before the last layer is written, so LayerUpdated ignores
        /// calls made during the earlier writes but not the last one. The finally block resets it
        /// if a write throws.
        /// </summary>
        public void ApplyChanges() 
        {
            if (LabelsExist && _layerList != null)
            {
                _blockUpdate = true;
                try
                {
                    for (int i = 0; i < _layerList.Count; i++)
                    {
                        if (i == _layerList.Count - 1)
                            _blockUpdate = false;
                        LabelProps.SetLabelProps(_layerList[i].LabelProps);
                    }
                }
                finally
                {
                    _blockUpdate = false;
                }
            }
        }

        /// <summary>
        /// Fills the list with the columns, then the shared expression if it is not mixed and not a
        /// column, then the ellipsis entry. For example, columns A and B with expression "A+B" give
        /// [A, B, A+B, …] and _numTableColumns = 2. With several tables, the list stays empty and
        /// editing is disabled.
        /// </summary>
        private void UpdateExpressionData(string tableName, string expressionName, bool singleTable, bool expressionMixed)
        {
            _expressionData.Clear();
            LabelProps.Expression = null;
            if (LabelsExist)
            {
                if (singleTable)
                {
                    List<string> columns = new List<string>();
                    CoreController.InteropGetAllTableColumns(tableName, columns);
                    _numTableColumns = columns.Count;
                    _populatingExpressionData = true;
                    _expressionData.AddRange(columns.ConvertAll(c => new ExpressionItem { Name = c, Type = ExpressionItem.ItemType.Column }));
                    if (!expressionMixed && !columns.Contains(expressionName) && expressionName.Length > 0)
                        _expressionData.Add(new ExpressionItem { Name = expressionName, Type = ExpressionItem.ItemType.Expression });
                    _expressionData.Add(new ExpressionItem { Name = Resources.LayerLabel_Content_Expression_Ellipsis, Type = ExpressionItem.ItemType.ExpressionItem });
                    _populatingExpressionData = false;
                    LabelProps.Expression = expressionMixed ? null : expressionName;
                }
                IsExpressionEnabled = singleTable;
            }
            else
            {
                IsExpressionEnabled = false;
            }
        }

        /// <summary>
        /// Same layout as UpdateExpressionData but with plain strings, ending with the
        /// display-string entry; it also sets IsExpressionEnabled.
        /// </summary>
        private void UpdateAbbreviationExpressionData(string tableName, string expressionName, bool singleTable, bool expressionMixed)
        {
            _abbreviationExpressionData.Clear();
            if (LabelsExist)
            {
                if (singleTable)
                {
                    _populatingAbbreviationExpressionData = true;
                    List<string> columns = new List<string>();
                    CoreController.InteropGetAllTableColumns(tableName, columns);
                    _abbreviationExpressionData.AddRange(columns);
                    if (!expressionMixed && !columns.Contains(expressionName) && !string.IsNullOrEmpty(expressionName))
                        _abbreviationExpressionData.Add(expressionName);
                    _abbreviationExpressionData.Add(Resources.Label_Display_String_Expression);
                    LabelProps.AbbreviationExpression = expressionMixed ? null : expressionName;
                    _populatingAbbreviationExpressionData = false;
                }
                IsExpressionEnabled = singleTable;
            }
            else
            {
                IsExpressionEnabled = false;
            }
        }

        /// <summary>
        /// Only column and expression entries are applied; the ellipsis entry does nothing here.
        /// </summary>
        public void OnExpressionSelection(ExpressionItem item)
        {
            if (item.Type == ExpressionItem.ItemType.Column ||
                item.Type == ExpressionItem.ItemType.Expression)
            {
                if (!_populatingExpressionData)
                {
                    LabelProps.Expression = item.Name;
                    ApplyChanges();
                }
            }
        }

        public void OnAbbreviationExpressionSelection()
        {
            if (!_populatingAbbreviationExpressionData)
            {
                ApplyChanges();
            }
        }

        /// <summary>
        /// Requires at least one layer, because the dialog is given the first layer's table. After
        /// a confirmed dialog, a list of columns plus the trailing entry gets the new item inserted
        /// before that entry. A longer list has its custom slot at index _numTableColumns replaced.
        /// For example, with 2 columns, a count of 3 inserts at 2 and a count of 4 replaces index
        /// 2. The method returns null when the dialog is not confirmed.
        /// </summary>
        public ExpressionItem SetNewExpression(string expression)
        {
            ExpressionItem newExpressionItem = null;
            string newExpression = string.Copy(expression);
            if (CoreController.ShowExpressionDialog(ref newExpression, _layerList[0].TableName.Value))
            {
                int numItems = ExpressionData.Count;
                newExpressionItem = new ExpressionItem { Name = newExpression, Type = ExpressionItem.ItemType.Expression };
                if (numItems == (_numTableColumns + 1)) //with divider
                {
                    ExpressionData.Insert(numItems - 1, newExpressionItem);
                }
                else if (numItems > (_numTableColumns + 1))// with previous added Ex
                {
                    ExpressionData[_numTableColumns] = newExpressionItem;
                }
            }
            return newExpressionItem;
        }

        /// <summary>
        /// Returns whether the dialog was confirmed. expAddedFlag starts false on each call, so
        /// ApplyExpressionToCollection takes its insert branch.
        /// </summary>
        public bool SetNewAbbreviationExpression(string previousAbbreviationExpression)
        {
            string newAbbreviationExpression = previousAbbreviationExpression;
            bool expAddedFlag = false;
            if (CoreController.ShowExpressionDialog(ref newAbbreviationExpression, _layerList[0].TableName.Value))
            {
                ApplyExpressionToCollection(AbbreviationExpressionData, newAbbreviationExpression, ref expAddedFlag);
                LabelProps.AbbreviationExpression = newAbbreviationExpression;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing if the text is already listed. Otherwise the first call inserts it before
        /// the last entry and sets the flag, and later calls with the flag set replace the entry at
        /// Count - 2. For example, [A, B, E] plus "X" gives [A, B, X, E], and then "Y" gives [A, B,
        /// Y, E].
        /// </summary>
        private void ApplyExpressionToCollection(ObservableCollection<string> expressionCollection, string exprText, ref bool expAddedFlag)
        {
            if (!expressionCollection.Contains(exprText))
            {
                if (!expAddedFlag)
                {
                    int index = expressionCollection.Count - 1;
                    expressionCollection.Insert(index, exprText);
                    expAddedFlag = true;
                }
                else
                {
                    expressionCollection.RemoveAt(expressionCollection.Count - 2);
                    expressionCollection.Insert(expressionCollection.Count - 1, exprText);
                }
            }
        }

        public bool LabelsExist
        {
            get { return _labelsExist; }
            set
            {
                _labelsExist = value;
                OnPropertyChanged();
            }
        }

        public bool IsExpressionEnabled
        {
            get { return _isExpressionEnabled; }
            set
            {
                _isExpressionEnabled = value;
                OnPropertyChanged();
            }
        }

        public string Expression
        {
            get { return _expression; }
            set
            {
                _expression = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<ExpressionItem> ExpressionData
        {
            get { return _expressionData; }
            set
            {
                _expressionData = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<string> AbbreviationExpressionData
        {
            get { return _abbreviationExpressionData; }
            set
            {
                _abbreviationExpressionData = value;
                OnPropertyChanged();
            }
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
