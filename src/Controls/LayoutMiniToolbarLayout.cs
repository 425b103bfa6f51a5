/*
 * Builds a two-row mini toolbar for the layout view whose contents can be customized. The
 * constructor records the XAML-declared controls of both rows (separators skipped) as defaults and
 * remembers how many came from row one. It then applies any saved customization and subscribes to
 * the serializer's StateChanged event, so each later change rebuilds the rows. A rebuild strips
 * every child not flagged as user added, inserts the new controls at the front of each row and
 * marks alignment as pending; the Loaded handler performs that alignment. GetAllControls and
 * GetCoreControls describe the items to the customization side, and Dispose detaches the event
 * handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;
using TeltaTro.Commands;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro.Controls.DesignerCanvas;
using TeltaTro.Types;
using Math = System.Math;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using Control = System.Windows.Controls.Control;
using UserControl = System.Windows.Controls.UserControl;

namespace TeltaTro.Controls
{
	/// <summary>
	/// Interaction logic for LayoutMiniToolbarLayout.xaml
	/// </summary>
	internal partial class LayoutMiniToolbarLayout : ICustomizableMiniToolBar, System.IDisposable
	{
		/// <summary>
		/// Filled lazily by InitializeCoreControlsList with the three split buttons; it stays empty
		/// until GetCoreControls is first called.
		/// </summary>
		private readonly List<MiniToolBarItem> _coreControls;
		private const string Row1PanelName = "LayoutToolBarRow1";
		private const string Row2PanelName = "LayoutToolBarRow2";
		/// <summary>
		/// Every non-separator child of both rows as declared in XAML, row one first;
		/// _firstRowDefaultCount marks where row two begins.
		/// </summary>
		private readonly List<Control> _defaultControls;
		/// <summary>
		/// Set by AddNewControls and cleared by AlignLayoutMiniToolBarControls, so column widths
		/// are matched only once after each rebuild.
		/// </summary>
		private bool _isAlignmentRequired;
		/// <summary>
		/// With 5 controls in row one and 3 in row two this is 5, and Take(5)/Skip(5) in
		/// RebuildFromStates splits _defaultControls back into the two rows.
		/// </summary>
		private readonly int _firstRowDefaultCount;
		public MiniToolbar ParentBar { get; set; }

		public LayoutMiniToolbarLayout()
		{
			InitializeComponent();

			_coreControls = new List<MiniToolBarItem>();
			_defaultControls = new List<Control>();
			// Must run before any rebuild, because RemoveAllNonFixedControls later detaches these
			// children from the panels.
			foreach (Control c in LayoutToolBarRow1.Children)
			{
				if (c is RibbonSeparator)
					continue;
				_defaultControls.Add(c);
			}
			_firstRowDefaultCount = _defaultControls.Count;

			foreach (Control c in LayoutToolBarRow2.Children)
			{
				if (c is RibbonSeparator)
					continue;
				_defaultControls.Add(c);
			}

			// Shows the saved customization, and rebuilds whenever one is applied or reset.
			var savedStates = MiniToolbarCustomizationSerializer.Instance().GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Layout);
			// A null result leaves the XAML children in place without a rebuild.
			if (savedStates != null)
				RebuildFromStates(savedStates);
			MiniToolbarCustomizationSerializer.Instance().StateChanged += OnCustomizationStateChanged;
		}

		/// <summary>
		/// Other customization types are ignored; a null state from the serializer makes
		/// RebuildFromStates fall back to the default controls.
		/// </summary>
		private void OnCustomizationStateChanged(object sender, MiniToolBarEventArgs e)
		{
			if (e.MiniToolBarCustomizationType == MiniToolBarCustomizationType.Layout)
				RebuildFromStates(MiniToolbarCustomizationSerializer.Instance().GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Layout));
		}

		/// <summary>
		/// Lays the rows out anew from saved item states, or with the default controls when there
		/// are none.
		/// </summary>
		private void RebuildFromStates(MiniToolBarItemStates states)
		{
			// Removal comes first because a WPF element can be the child of only one panel, so
			// default controls must be detached before AddNewControls inserts them again.
			RemoveAllNonFixedControls();
			AddNewControls(states != null
				? GetControlsPresentInCustomizationFile(states)
				: new List<List<UIElement>> { _defaultControls.Take(_firstRowDefaultCount).ToList<UIElement>(), _defaultControls.Skip(_firstRowDefaultCount).ToList<UIElement>() });
		}

		/// <summary>
		/// Clears all four tool buttons, then selects at most the one matching selectedTool; any
		/// other Tool value leaves none selected.
		/// </summary>
		public void UpdateLayoutProperties(Tool selectedTool)
		{
			// Unselect all the buttons and then
			// identify the correct one to select
			if (LayoutPanButton != null) LayoutPanButton.IsSelected = false;
			if (LayoutSelectButton != null) LayoutSelectButton.IsSelected = false;
			if (LayoutZoomInButton != null) LayoutZoomInButton.IsSelected = false;
			if (LayoutZoomOutButton != null) LayoutZoomOutButton.IsSelected = false;

			switch (selectedTool)
			{
				case Tool.Pan:
					if (LayoutPanButton != null) LayoutPanButton.IsSelected = true;
					break;
				case Tool.Selection:
					if (LayoutSelectButton != null) LayoutSelectButton.IsSelected = true;
					break;

				case Tool.ZoomIn:
					if (LayoutZoomInButton != null) LayoutZoomInButton.IsSelected = true;
					break;

				case Tool.ZoomOut:
					if (LayoutZoomOutButton != null) LayoutZoomOutButton.IsSelected = true;
					break;
			}
		}

		/// <summary>
		/// Walks up the visual tree to the nearest Border ancestor and gives it this control's
		/// background, stopping at the root if no Border exists. It then runs any pending column
		/// alignment, which reads ActualWidth and so needs the control to have been laid out.
		/// </summary>
		private void LayoutMiniToolbar_Loaded(object sender, RoutedEventArgs e)
		{
			var dependencyObject = (DependencyObject)this;
			var searchNextParent = true;
			do
			{
				var parent = VisualTreeHelper.GetParent(dependencyObject);
				if (parent != null)
				{
					if (parent is System.Windows.Controls.Border)
					{
						(parent as System.Windows.Controls.Border).Background = this.Background;
						searchNextParent = false;
					}
					else dependencyObject = parent;
				}
				else
				{
					searchNextParent = false;
				}
			} while (searchNextParent);

			this.AlignLayoutMiniToolBarControls();
		}

		/// <summary>
		/// Re-enables a split button whenever it reports being disabled; any other sender is
		/// ignored.
		/// </summary>
		protected void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var splitButton = sender as SplitButton;
			// Split button should always be enabled
			if (splitButton != null && !splitButton.IsEnabled)
				splitButton.IsEnabled = true;
		}

		/// <summary>
		/// Copies the clicked inner button's command, parameter and data context onto its parent
		/// split button, so the split button's main part repeats the last choice. This happens only
		/// when the source is a ButtonBase whose parent is a SplitButton, its command exists and
		/// can execute with a null parameter, and RememberLastCommand is true.
		/// </summary>
		void SplitButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			var originalElement = e.OriginalSource as System.Windows.Controls.Primitives.ButtonBase;
			if (originalElement == null)
				return;
			var splitButton = originalElement.Parent as SplitButton;
			if (splitButton == null)
				return;
			var command = originalElement.Command;
			if (command == null || !command.CanExecute(null))
				return;
			if (!(bool)splitButton.GetValue(TeltaTroControlCustomProperties.RememberLastCommandProperty))
				return;
			splitButton.DataContext = originalElement.DataContext;
			// Forcefully update the binding on DataContext because the binding on button's Command was reset before coming here
		    splitButton.GetBindingExpression(FrameworkElement.DataContextProperty)?.UpdateTarget();
			splitButton.Command = command;
			splitButton.CommandParameter = originalElement.CommandParameter;
		}

		/// <summary>
		/// The serializer singleton's event holds a reference to this instance, so unsubscribing
		/// stops it from keeping the toolbar reachable and rebuilding it.
		/// </summary>
		public void Dispose()
		{
			MiniToolbarCustomizationSerializer.Instance().StateChanged -= OnCustomizationStateChanged;
			_coreControls.Clear();
			_defaultControls.Clear();
		}

		/// <summary>
		/// Classifies each default control in turn. A name match with a core control yields a copy
		/// of that core item. A ButtonBase with a TeltaTroCommand is described from the button
		/// itself. Anything else becomes a custom item labelled from its ScreenTip description and
		/// filed under the custom-controls category.
		/// </summary>
		public List<MiniToolBarItem> GetAllControls()
		{
			var miniToolBarItems = new List<MiniToolBarItem>();
			var coreControls = GetCoreControls();
			foreach (var control in _defaultControls)
			{
				if (control is RibbonSeparator)
					continue;
				// Matching is by Name only, so controls sharing a name map to the same core item.
				var coreControl = coreControls.FirstOrDefault(c => c.Name == control.Name);
				if (coreControl != null)
				{
					var coreItem = new MiniToolBarItem(coreControl.SourceElement as UIElement)
					{
						Name = coreControl.Name,
						Label = coreControl.Label,
						Category = coreControl.Category
					};
					miniToolBarItems.Add(coreItem);
					continue;
				}
				var buttonBase = control as System.Windows.Controls.Primitives.ButtonBase;
			    if (buttonBase?.Command is TeltaTroCommand)
				{
					//For default controls command will never be null.
					//If we are checking for user added controls then all non-core commands are user added.
					var item = new MiniToolBarItem(buttonBase) { IsAddedByAddIn = false };
					miniToolBarItems.Add(item);
					continue;
				}
				//If command is null or is not of type "TeltaTroCommand" then it was added by the user in customization tool
				var customItem = new MiniToolBarItem(control);
				if (control.ToolTip is ScreenTip st)
                    customItem.Label = st.Description;

				customItem.Name = control.Name;
				customItem.IsAddedByAddIn = false;
				customItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
				miniToolBarItems.Add(customItem);
			}
			return miniToolBarItems;
		}

		/// <summary>
		/// Only panels found at the expected index with the expected name are touched.
		/// </summary>
		public void RemoveAllNonFixedControls()
		{
			var row1Panel = GetRowPanel(1, Row1PanelName);
			if (row1Panel != null)
				this.RemoveNonFixedControls(row1Panel);

			var row2Panel = GetRowPanel(2, Row2PanelName);
			if (row2Panel != null)
				this.RemoveNonFixedControls(row2Panel);
		}

		private void RemoveNonFixedControls(System.Windows.Controls.Panel panel)
		{
			// Iterates backwards so RemoveAt does not shift the indexes still to visit; children
			// flagged IsUserAdded stay in place.
			for (var i = panel.Children.Count - 1; i >= 0; i--)
			{
				if (!TeltaTroControlCustomProperties.GetIsUserAdded(panel.Children[i]))
					panel.Children.RemoveAt(i);
			}
		}

		/// <summary>
		/// Finds the 1-based row inside the StackPanel that is this control's first child; for
		/// example, rowNumber 2 reads Children[1]. Returns null if that first child is not a
		/// StackPanel, the index is out of range, or the row's Name differs.
		/// </summary>
		private System.Windows.Controls.StackPanel GetRowPanel(int rowNumber, string panelName)
		{
            if (this.Children[0] is not System.Windows.Controls.StackPanel topLevelPanel)
				return null;
		    if (topLevelPanel.Children.Count <= rowNumber - 1 ||
		        topLevelPanel.Children[rowNumber - 1] is not System.Windows.Controls.StackPanel rowPanel)
		        return null;
		    return rowPanel.Name == panelName ? rowPanel : null;
		}

		/// <summary>
		/// Each list is inserted at the front of its row in its own order, ahead of any user-added
		/// children that were kept. controls[0] and controls[1] are read only when the matching row
		/// exists, and they throw if fewer lists are passed.
		/// </summary>
		public void AddNewControls(List<List<UIElement>> controls)
		{
			var row1Panel = GetRowPanel(1, Row1PanelName);
			if (row1Panel != null)
			{
				for (var i = 0; i < controls[0].Count; i++)
				{
					row1Panel.Children.Insert(i, controls[0][i]);
				}
			}

			var row2Panel = GetRowPanel(2, Row2PanelName);
			if (row2Panel != null)
			{
				for (var i = 0; i < controls[1].Count; i++)
				{
					row2Panel.Children.Insert(i, controls[1][i]);
				}
			}

			// The width matching itself is deferred to the Loaded handler.
			_isAlignmentRequired = true;
		}

		/// <summary>
		/// Pairs the controls of both rows column by column, zeroes their left and right margins,
		/// sets the bottom margin equal to the top, and pads the narrower one's right margin by the
		/// width difference. For example, widths 40 and 32 give a gap of 8, so row two's control
		/// gets a right margin of 8. It stops at the first pair that is not two Controls or whose
		/// widths differ by more than 15, leaving later columns untouched.
		/// </summary>
		private void AlignLayoutMiniToolBarControls()
		{
			if (!_isAlignmentRequired)
				return;
			_isAlignmentRequired = false;
			var panel1 = GetRowPanel(1, Row1PanelName);

			var panel2 = GetRowPanel(2, Row2PanelName);

			var minLength = panel1.Children.Count < panel2.Children.Count ? panel1.Children.Count : panel2.Children.Count;
			for (var i = 0; i < minLength; i++)
			{
				var ctrl1 = panel1.Children[i] as System.Windows.Controls.Control;
				var ctrl2 = panel2.Children[i] as System.Windows.Controls.Control;
				if (ctrl1 == null || ctrl2 == null)
					return;
				var item1Width = ctrl1.ActualWidth;
				var item2Width = ctrl2.ActualWidth;
				var gap = item1Width - item2Width;
				if (Math.Abs(gap) > 15)
					return;
				ctrl1.Margin = new Thickness(0, ctrl1.Margin.Top, 0, ctrl1.Margin.Top);
				ctrl2.Margin = new Thickness(0, ctrl2.Margin.Top, 0, ctrl2.Margin.Top);
				if (gap > 0)
				{
					var margin = ctrl2.Margin;
					margin.Right = gap;
					ctrl2.Margin = margin;
				}
				else
				{
					var margin = ctrl1.Margin;
					margin.Right = Math.Abs(gap);
					ctrl1.Margin = margin;
				}
			}
		}

		/// <summary>
		/// Builds two row lists from the saved states. Items without a category are skipped, and
		/// RowIndex picks the list, so it must be 0 or 1. Custom-control items reuse the default
		/// control with the same name; all others are resolved by category and name in the command
		/// dictionary, and items that match nothing are dropped.
		/// </summary>
		public List<List<UIElement>> GetControlsPresentInCustomizationFile(MiniToolBarItemStates miniToolBarItemStates)
		{
			var newState = new List<List<UIElement>>() { new List<UIElement>(), new List<UIElement>() };
			for (var i = 0; i < miniToolBarItemStates.Count; i++)
			{
				var item = miniToolBarItemStates[i];
				if (item.Category == null)
					continue;
				if (item.Category == Properties.Resources.MinitoolbarCustomization_CustomControls_Header)
				{
					var control =
						_defaultControls.FirstOrDefault(ctrl => ctrl.Name == item.Name);
					if (control != null)
						newState[item.RowIndex].Add(control);
				}
				else
				{
					// Every command key is cast to TeltaTroCommand; a key of another type would
					// throw here.
					var cmd = RibbonCommandManager.CommandDictionary.Keys.FirstOrDefault(
						x => ((TeltaTroCommand)x).Category == item.Category && ((TeltaTroCommand)x).Name == item.Name) as TeltaTroCommand;
					if (cmd != null)
					{
						var miniToolBarItem = new MiniToolBarItem(cmd, RibbonCommandManager.CommandDictionary[cmd]);
						UIElement cloneControl = null;
						// A command whose source is a RibbonCommandProvider is cloned. Otherwise,
						// or when the clone is not a RibbonButton, a new extra-small RibbonButton
						// is built for the command.
						if (miniToolBarItem.SourceElement is RibbonCommandProvider)
							cloneControl = CloneManager.CloneGeneral(miniToolBarItem.SourceElement, true);
						if (cloneControl is RibbonButton)
						{
							var button = cloneControl as RibbonButton;
							button.SizeForm = SizeForm.ExtraSmall;
							newState[item.RowIndex].Add(button);
						}
						else
						{
							var button = new RibbonButton
							{
								DataContext = cmd,
								Command = cmd,
								Label = cmd.Text,
								SizeForm = SizeForm.ExtraSmall,
								ToolTip = cmd.ToolTip,
								SmallIcon = new ImageSourceConverter().ConvertFromString(cmd.SmallIcon) as ImageSource
							};
							// With DataContext set to cmd, this binds Name and SynchronizedItem to
							// the command's Name, and binding2 binds IsSelected one-way to its
							// IsChecked.
							System.Windows.Data.Binding binding = new System.Windows.Data.Binding
							{
								Path = new PropertyPath("Name"),
							};
							//Set the Binding
							System.Windows.Data.BindingOperations.SetBinding(button, NameProperty, binding);
							System.Windows.Data.BindingOperations.SetBinding(button, RibbonCommandManager.SynchronizedItemProperty, binding);
							System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding
							{
								Path = new PropertyPath("IsChecked"),
								Mode = System.Windows.Data.BindingMode.OneWay,
								UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
							};
							System.Windows.Data.BindingOperations.SetBinding(button, RibbonButton.IsSelectedProperty, binding2);
							// Keeps the tooltip visible when the command leaves the button
							// disabled.
							System.Windows.Controls.ToolTipService.SetShowOnDisabled(button, true);
							newState[item.RowIndex].Add(button);
						}
					}
				}
			}
			return newState;
		}

		/// <summary>
		/// Built only when the list is empty, so repeated calls return the same instance; after
		/// Dispose clears it, the next call builds it again.
		/// </summary>
		public List<MiniToolBarItem> GetCoreControls()
		{
			if (_coreControls.Count == 0)
				InitializeCoreControlsList();
			return _coreControls;
		}

		/// <summary>
		/// Registers the three split buttons as core items under the custom-controls category.
		/// GetControlsPresentInCustomizationFile later looks up items in that category among the
		/// default controls by name.
		/// </summary>
		private void InitializeCoreControlsList()
		{
			var miniToolBarAlignment = new MiniToolBarItem(LayoutAlignmentSplitButton)
			{
				Name = LayoutAlignmentSplitButton.Name,
				Label = Properties.Resources.LayoutMinitoolbarCustomization_Alignment_Header,
				Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header
			};
			_coreControls.Add(miniToolBarAlignment);
			var miniToolBarModifyStyle = new MiniToolBarItem(LayoutModifyStyleSplitButton)
			{
				Name = LayoutModifyStyleSplitButton.Name,
				Label = Properties.Resources.LayoutMinitoolbarCustomization_ModifyStyle_Header,
				Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header
			};
			_coreControls.Add(miniToolBarModifyStyle);
			var miniToolBarInsert = new MiniToolBarItem(InsertSplitButton)
			{
				Name = InsertSplitButton.Name,
				Label = Properties.Resources.LayoutMinitoolbarCustomization_Insert_Header,
				Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header
			};
			_coreControls.Add(miniToolBarInsert);
		}
    }
}
