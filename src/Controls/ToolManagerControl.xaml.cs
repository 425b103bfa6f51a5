/*
 * Implements a tool-manager panel with three tabs (running, registered and recent tools) that
 * lists and drives tools through the core controller taken from MICore.Instance.CoreController.
 * Each instance binds its list boxes to three static observable collections, so every open
 * instance shows the same data. The constructor and RefreshRegisteredTools reload those
 * collections from the controller. Buttons, double-clicks, key shortcuts and the context menu
 * either build a "run application" or "terminate application" string, with the path passed through
 * EscapeMapBasicString, and hand it to RunMapBasicCommand, or they call RegisterTool or open the
 * register and edit dialogs and then reload the registered list. Bindings for the two static
 * commands made in the static constructor are attached on Loaded, and thumbs let the user resize
 * the panel within fixed bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Automation;
using System.Windows.Interop;
using Syncfusion.Windows.Tools.Controls;
using TeltaTro.Types;
using System.Collections.ObjectModel;
using TeltaTro.MiPro;
using TeltaTro.Windows.StyleManager;
using TeltaTro.Mapping;

using TeltaTro.Commands;
using System.Windows.Controls;
using TeltaTro.Controls.Dialogs;
using TeltaTro.Engine;

using GartaTix;
using System.Windows.Media.Imaging;
using Application = System.Windows.Application;
using UserControl = System.Windows.Controls.UserControl;
using System.IO;
using TeltaTro.Constants;
using TeltaTro.Application;

namespace TeltaTro.Controls
{
	/// <summary>
	/// Interaction logic for ToolManagerControl.xaml
	/// </summary>
	public partial class ToolManagerControl : UserControl, ICloneable
	{
		/// <summary>
		/// Cached result for DefaultToolManagerDescWidth; null means the resource string has not
		/// been parsed yet.
		/// </summary>
		private static double? _defaultToolManagerDescWidth;
		public static double DefaultToolManagerDescWidth
		{
			get
			{
				// Parses the width resource on first read and caches it, falling back to 300 when
				// the string is not a number. For example, a resource of "250" yields 250 and
				// "wide" yields 300. The fallback is cached as well, so parsing happens at most
				// once per process.
				if (_defaultToolManagerDescWidth == null)
				{
					double value;
					_defaultToolManagerDescWidth = double.TryParse(Properties.Resources.ToolManager_Popup_TabDescription_Width, out value) ? value : 300;
				}
				return _defaultToolManagerDescWidth.Value;
			}
		}
		private static double? _defaultToolManagerToolTipWidth;
		public static double DefaultToolManagerTooltipWidth
		{
			get
			{
				// Same lazy parse-and-cache scheme as the description width, read from the tooltip
				// width resource with the same 300 fallback.
				if (_defaultToolManagerToolTipWidth == null)
				{
					double value;
					_defaultToolManagerToolTipWidth = double.TryParse(Properties.Resources.ToolManager_Popup_TabTooltip_Width, out value) ? value : 300;
				}
				return _defaultToolManagerToolTipWidth.Value;
			}
		}
		/// <summary>
		/// These collections are static, so all instances share them and every list box bound to
		/// them updates together. Each constructor call clears and refills them, which also changes
		/// what instances that are already open display.
		/// </summary>
		internal static readonly ObservableCollection<IMapBasicApplication> RunningPrograms = new ObservableCollection<IMapBasicApplication>();
		internal static ObservableCollection<RegisteredToolInfo> RegisteredTools = new ObservableCollection<RegisteredToolInfo>();
		internal static ObservableCollection<RecentToolInfo> RecentTools = new ObservableCollection<RecentToolInfo>();
		/// <summary>
		/// Bounds that ThumbDragDelta applies to both Width and Height, in device-independent
		/// units.
		/// </summary>
		private const int MaxSize = 1500;
		private const int MinSize = 50;
		/// <summary>
		/// Read once in the constructor and possibly null. Several handlers return early when it is
		/// null.
		/// </summary>
		private readonly ICoreController _controller;

		#region constructor

		/// <summary>
		/// Creates the two shared commands once for the type. The second constructor argument of
		/// each matches the name of the static property that exposes it. CreateScreenTip runs only
		/// after the object initializers have filled in the text, icons and tooltip fields.
		/// </summary>
		static ToolManagerControl()
		{
			RegisterToolCommand = new MapBasicCommand("", "RegisterToolMethod", "", typeof(ToolManagerControl), null)
			{
				Text = Properties.Resources.Command__RegisterTool_Label,
				SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Tools/registerTool_16x16.png",
				LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Tools/registerTool_32x32.png",
				ToolTipText = Properties.Resources.Command_RegisterTool_ToolTip_Text,
				ToolTipDescription = Properties.Resources.Command_RegisterTool_ToolTip_Description,
				CustomHelpId = TeltaTroConstants.RegisterToolHelpId
			};

			UnloadAllToolsCommand = new MapBasicCommand("", "UnloadAllToolMethod", "", typeof(ToolManagerControl), null)
			{
				Text = Properties.Resources.Command_UnloadAllTools_Label,
				SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Application/optStartup_16x16.png",
				LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Application/optStartup_32x32.png",
				ToolTipText = Properties.Resources.Command_UnloadAllTools_ToolTip_Text,
				ToolTipDescription = Properties.Resources.Command_UnloadAllTools_ToolTip_Description,
				CustomHelpId = 1821
			};
			RegisterToolCommand.CreateScreenTip();
			UnloadAllToolsCommand.CreateScreenTip();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolManagerControl"/> class.
		/// </summary>
		public ToolManagerControl() : this(true)
		{}
		/// <summary>
		/// Intializes a new instance of <see cref="ToolManagerControl"/> class.
		/// </summary>
		/// <param name="drag"> if true , user can drag to resize ToolManagerControl. </param>
		public ToolManagerControl(bool drag)
		{
			_thumbDrag = drag;
			InitializeComponent();
			ToolManagerListBox.ItemsSource = RunningPrograms;
			// The sort description sits on the list box's item view, so registered tools appear
			// ordered by Title ascending whatever order GetRegisteredTools returns them in.
			RegisteredToolsListBox.Items.SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
			RegisteredToolsListBox.ItemsSource = RegisteredTools;
			RecentToolListBox.ItemsSource = RecentTools;

			_controller = MICore.Instance.CoreController;
			// Shows the wait cursor while the controller is queried. The finally block restores
			// the previous cursor even if a controller call throws.
			var savedCursor = Cursor;
			try
			{
				Cursor = Cursors.Wait;
				// Registered tools are cleared even without a controller, which leaves that tab
				// empty. The running and recent lists are reset only when a controller exists.
				RegisteredTools.Clear();
				if (_controller != null)
				{
					RunningPrograms.Clear();
					foreach (var application in _controller.GetRunningApplications())
					{
						RunningPrograms.Add(application);
					}
					foreach (var item in _controller.GetRegisteredTools())
					{
						RegisteredTools.Add(item);
					}
					//Populate Recent tools information
					RecentTools.Clear();
					// Keeps at most the first ten recent paths: 25 entries give 10 items and 4
					// entries give 4. GetRecentMbxList is called twice here, once for the items
					// and once for the count.
					foreach (string path in _controller.GetRecentMbxList().Take(Math.Min(10, _controller.GetRecentMbxList().Count())))
					{
						RecentTools.Add(new RecentToolInfo(path));
					}
				}
			}
			finally
			{
				Cursor = savedCursor;
			}
			// Command bindings and the list-box hooks are set up on Loaded rather than in the
			// constructor.
			Loaded += ToolManagerControl_Loaded;
		}

		private bool _inPopUp = false;
		public bool InPopUp
		{
			get { return _inPopUp; }
			set { _inPopUp = value; }
		}

		/// <summary>
		/// Handles the Loaded event of the RecentToolListBox control.
		/// Added to prevent focus being lost when clicking on it and then scroll bar.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
		private void RecentToolListBox_Loaded(object sender, RoutedEventArgs e)
		{
			RecentToolListBox.CaptureMouse();
			RecentToolListBox.UnselectAll();
		}

		/// <summary>
		/// Handles the Loaded event of the RegisteredToolsListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void RegisteredToolsListBox_Loaded(object sender, RoutedEventArgs e)
		{
			RegisteredToolsListBox.CaptureMouse();
			RegisteredToolsListBox.UnselectAll();
		}

		/// <summary>
		/// Handles the Loaded event of the ToolManagerListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		private void ToolManagerListBox_Loaded(object sender, RoutedEventArgs e)
		{
			ToolManagerListBox.CaptureMouse();
			ToolManagerListBox.UnselectAll();
		}

		/// <summary>
		/// Binds the two static commands to this control's handlers and routes the two application
		/// commands to the generic forwarding handlers. When FindParentLogicalTree finds a
		/// DropDownButton ancestor, it also hooks the list boxes' Loaded events. Removing each
		/// handler before adding it means a repeated Loaded does not subscribe the same handler
		/// twice.
		/// </summary>
		private void ToolManagerControl_Loaded(object sender, RoutedEventArgs e)
		{
			CommandBindings.Add(new CommandBinding(RegisterToolCommand, RegisterTool_OnExecuted, RegisterTool_CanExecute));
			CommandBindings.Add(new CommandBinding(UnloadAllToolsCommand, UnloadAllTools_OnExecuted, UnloadAllTools_CanExecute));
			CommandBindings.Add(new CommandBinding(TeltaTro.Commands.ApplicationCommands.RunMapBasic, CommandBinding_OnExecuted, CommandBinding_OnCanExecute));
			CommandBindings.Add(new CommandBinding(TeltaTro.Commands.ApplicationCommands.GetMapBasicUtilities, CommandBinding_OnExecuted, CommandBinding_OnCanExecute));
			
			DropDownButton dn = this.FindParentLogicalTree<DropDownButton>();
			if (dn != null)
			{
				RecentToolListBox.Loaded -= RecentToolListBox_Loaded;
				RecentToolListBox.Loaded += RecentToolListBox_Loaded;
				RegisteredToolsListBox.Loaded -= RegisteredToolsListBox_Loaded;
				RegisteredToolsListBox.Loaded += RegisteredToolsListBox_Loaded;
				ToolManagerListBox.Loaded -= ToolManagerListBox_Loaded;
				ToolManagerListBox.Loaded += ToolManagerListBox_Loaded;
				return;
			}    
		}
		#endregion

		/// <summary>
		/// Hands execution to the TeltaTroCommand itself and marks the event handled so it stops
		/// routing. Commands of other types are left unhandled.
		/// </summary>
		private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			var cmd = e.Command as TeltaTroCommand;
			if (cmd != null)
			{
				cmd.Execute(sender, e);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Asks the TeltaTroCommand whether it can run and clears its checked state when it cannot,
		/// so a command never stays checked while disabled. For any other command type CanExecute
		/// keeps its default of false.
		/// </summary>
		private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			var cmd = e.Command as TeltaTroCommand;
			if (cmd != null)
			{
				e.CanExecute = cmd.CanExecute(sender, e);
				if (!e.CanExecute)
				{
				  cmd.IsChecked = false;   
				}
			}
		}

		/// <summary>
		/// Builds the copy through the parameterless constructor, so it is drag-resizable and the
		/// shared collections are reloaded from the controller again. Only MinHeight, MinWidth and
		/// Height are carried over; Width is not.
		/// </summary>
		public object Clone()
		{
			return new ToolManagerControl
				{
					MinHeight = MinHeight,
					MinWidth = MinWidth,
					Height = Height
				};
		}

		/// <summary>
		/// Escapes a value for use inside a double-quoted MapBasic string.
		/// </summary>
		/// <param name="value">The value.</param>
		private static string EscapeMapBasicString(string value)
		{
			// Doubles every double quote so the value can sit inside a quoted command string:
			// C:\Tools\a"b.mbx becomes C:\Tools\a""b.mbx. A null value stays null, and
			// String.Format then writes nothing between the quotes.
			return value == null ? null : value.Replace("\"", "\"\"");
		}

		#region Register/Unregister Command
		/// <summary>
		/// Shows the register dialog modally and reloads the registered list after it closes,
		/// whether or not a tool was actually added.
		/// </summary>
		private void RegisterTool_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			RegisterToolDialog rtd = new RegisterToolDialog();
			rtd.ShowDialog();
			RefreshRegisteredTools();
		}

		/// <summary>
		/// Reloads the shared registered tools from the host after a tool was registered, edited or
		/// unregistered.
		/// </summary>
		private void RefreshRegisteredTools()
		{
			// Clearing and refilling the shared collection updates every bound instance. Because
			// the view keeps its Title sort description, the refilled items still appear in title
			// order.
			RegisteredTools.Clear();
			foreach (var item in _controller.GetRegisteredTools())
			{
				RegisteredTools.Add(item);
			}
		}

		private void RegisterTool_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Registration is always available, so this binding never disables the command.
			e.CanExecute = true;
		}

		private static readonly MapBasicCommand RegisterToolCommand;
		public static MapBasicCommand RegisterToolMethod
		{
			get
			{
				// Exposes the shared register command under the member name given to it in the
				// static constructor.
				return RegisterToolCommand;
			}
		}
		#endregion

		#region UnloadAll Command
		/// <summary>
		/// Sends one terminate command for each application the controller reports at the moment of
		/// the click, using each application's Path. Nothing happens when there is no controller.
		/// </summary>
		private void UnloadAllTools_OnExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (_controller == null)
			{
				return;
			}
			foreach (var item in _controller.GetRunningApplications())
			{
				_controller.RunMapBasicCommand(String.Format("terminate application \"{0}\"", EscapeMapBasicString(item.Path)));
			}
		}

		private void UnloadAllTools_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Always enabled, even when no tool is running.
			e.CanExecute = true;
		}

		private static readonly MapBasicCommand UnloadAllToolsCommand;
		public static MapBasicCommand UnloadAllToolMethod
		{
			get
			{
				return UnloadAllToolsCommand;
			}
		}

		#endregion

		#region Press & Drag

		/// <summary>
		/// Resizes by adding the drag delta to the current actual size and clamping the result
		/// between MinSize and MaxSize. The thumb's cursor decides the axis, and SizeNWSE resizes
		/// both. For example, ActualWidth 1480 plus a change of 40 gives 1520, which is clamped to
		/// 1500; 60 minus 30 gives 30, which is raised to 50.
		/// </summary>
		private void ThumbDragDelta(object sender, DragDeltaEventArgs e)
		{
			var thumb = sender as Thumb;
			if (thumb != null)
			{
				if (thumb.Cursor == Cursors.SizeWE || thumb.Cursor == Cursors.SizeNWSE)
				{
					Width = Math.Min(MaxSize, Math.Max(ActualWidth + e.HorizontalChange, MinSize));
				}
			}
			if (thumb != null)
			{
				// Height uses the same clamp as width. A thumb with any other cursor changes
				// neither dimension.
				if (thumb.Cursor == Cursors.SizeNS || thumb.Cursor == Cursors.SizeNWSE)
				{
					Height = Math.Min(MaxSize, Math.Max(ActualHeight + e.VerticalChange, MinSize));
				}
			}
		}
		
		private void ThumbDragStarted(object sender, DragStartedEventArgs e)
		{
		}

		private void ThumbDragCompleted(object sender, DragCompletedEventArgs e)
		{
		}

		/// <summary>
		/// Set from the constructor argument. The parameterless constructor, and therefore Clone,
		/// passes true.
		/// </summary>
		private bool _thumbDrag;
		public bool ThumbDrag
		{
			get { return _thumbDrag;}
			set { _thumbDrag = value; }
		}
		#endregion

		#region Tool Manager control

		/// <summary>
		/// When more than one running tool is selected, Help is called for each of them. Otherwise
		/// the button's own row, taken from its DataContext, is used even if a different row is
		/// selected.
		/// </summary>
		private void btnHelp_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (ToolManagerListBox.SelectedItems.Count > 1)
			{
				// Copying the selection first means the loop walks a fixed list even if the
				// selection changes while the calls run.
				var ToolManagerItemList = new List<MapBasicApplication>();
				foreach (var item in ToolManagerListBox.SelectedItems)
				{
					ToolManagerItemList.Add(item as MapBasicApplication);
				}

				foreach (MapBasicApplication item in ToolManagerItemList)
				{
					item.Help(null);
				}
			}
			else { ((IMapBasicApplication)(sender as Button).DataContext).Help(null); }
		}

		/// <summary>
		/// Same selection rule as btnHelp_Click, calling About instead of Help.
		/// </summary>
		private void btnAbout_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (ToolManagerListBox.SelectedItems.Count > 1)
			{
				var ToolManagerItemList = new List<MapBasicApplication>();
				foreach (var item in ToolManagerListBox.SelectedItems)
				{
					ToolManagerItemList.Add(item as MapBasicApplication);
				}

				foreach (MapBasicApplication item in ToolManagerItemList)
				{
					item.About(null);
				}
			}
			else { ((IMapBasicApplication)(sender as Button).DataContext).About(null); }
		}

		/// <summary>
		/// Terminates tools by MbxPath, using the same multi-selection rule as the Help and About
		/// buttons.
		/// </summary>
		private void btnRemove_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (ToolManagerListBox.SelectedItems.Count > 1)
			{
				var ToolManagerItemList = new List<MapBasicApplication>();
				foreach (var item in ToolManagerListBox.SelectedItems)
				{
					ToolManagerItemList.Add(item as MapBasicApplication);
				}

				foreach (MapBasicApplication item in ToolManagerItemList)
				{
					_controller.RunMapBasicCommand(String.Format("terminate application \"{0}\"", EscapeMapBasicString(item.MbxPath)));
				}
			}
			else
			{
				var item = (IMapBasicApplication)(sender as Button).DataContext;
				_controller.RunMapBasicCommand(String.Format("terminate application \"{0}\"", EscapeMapBasicString(item.MbxPath)));
			}
		
		}

		/// <summary>
		/// Handles the MouseDown event of the ToolManagerListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void ToolManagerListBox_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Only a left double-click acts, and only when the selected running tool reports a
			// default command.
			if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
			{
				var tool = ToolManagerListBox.SelectedItem as IMapBasicApplication;
				if (tool != null && tool.HasDefaultCommand)
				{
					RunApplicationDefaultCommand(tool);
				}
			}
		}

		/// <summary>
		/// Runs the default command for the application.
		/// </summary>
		/// <param name="application">The application.</param>
		private void RunApplicationDefaultCommand(IMapBasicApplication application)
		{
			// A null application is ignored.
			if (application != null)
			{
				application.DefaultCommand();
			}
		}

		/// <summary>
		/// Handles the KeyUp event of the ToolManagerListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
		private void ToolManagerListBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter runs the selected tool's default command, mirroring a double-click. Because
			// this is KeyUp, holding the key fires the command once, on release, rather than on
			// every key repeat.
			if (e.Key == Key.Return)
			{
				var tool = ToolManagerListBox.SelectedItem as IMapBasicApplication;
				if (tool != null && tool.HasDefaultCommand)
				{
					tool.DefaultCommand();
				}
			}
		}

		/// <summary>
		/// Launches the specified tool in the Recent tab.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
		private void RecentToolListBox_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Double-clicking a recent entry runs it by MbxPath and then switches to the Running
			// tab. The tab switches even when no valid entry is selected.
			if (_controller == null)
			{
				return;
			}
			if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
			{
				var tool = RecentToolListBox.SelectedItem as RecentToolInfo;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.MbxPath))
				{
					_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.MbxPath)));
				}
				TabItemRunning.IsSelected = true;
			}

		}

		/// <summary>
		/// Launches the specified tool in the Registered tab.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
		private void RegisteredToolsListBox_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// Double-clicking a registered entry runs it by Location and then switches to the
			// Running tab. As with the recent list, the tab switches even without a valid
			// selection.
			if (_controller == null)
			{
				return;
			}
			if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
			{
				var tool = RegisteredToolsListBox.SelectedItem as RegisteredToolInfo;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.Location))
				{
					_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.Location)));
				}
				TabItemRunning.IsSelected = true;
			}
		}
		#endregion

		#region Registered Tools Tab Buttons

		/// <summary>
		/// Terminates registered tools by Location. Entries that are null or have a blank Location
		/// are skipped in both the multi-selection path and the single-row path.
		/// </summary>
		private void btnUnload_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (_controller == null)
			{
				return;
			}
			if (RegisteredToolsListBox.SelectedItems.Count > 1)
			{
				var RegisteredToolsList = new List<RegisteredToolInfo>();
				foreach (var item in RegisteredToolsListBox.SelectedItems)
				{
					RegisteredToolsList.Add(item as RegisteredToolInfo);
				}

				foreach (RegisteredToolInfo item in RegisteredToolsList)
				{
					if (item != null && !string.IsNullOrWhiteSpace(item.Location))
					{
						_controller.RunMapBasicCommand(string.Format("terminate application \"{0}\"", EscapeMapBasicString(item.Location)));
					}
				}
			}
			else
			{
				var tool = (RegisteredToolInfo)(sender as Button).DataContext;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.Location))
				{
					_controller.RunMapBasicCommand(string.Format("terminate application \"{0}\"", EscapeMapBasicString(tool.Location)));
				}

			}
		}
		/// <summary>
		/// With several rows selected, an edit dialog opens modally for each one in turn and the
		/// list reloads once after the last. A single click edits the button's own row, and only
		/// when that row has a Location.
		/// </summary>
		private void btnEditTool_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (RegisteredToolsListBox.SelectedItems.Count > 1)
			{
				var selectedToolsList = new List<RegisteredToolInfo>();
				foreach (var item in RegisteredToolsListBox.SelectedItems)
				{
					selectedToolsList.Add(item as RegisteredToolInfo);
				}

				foreach (RegisteredToolInfo item in selectedToolsList)
				{
					if (item != null)
					{
						var editTool = new EditToolDialog(item);
						editTool.ShowDialog();
					}
				}
				RefreshRegisteredTools();
			}
			else
			{
				var tool = (RegisteredToolInfo)(sender as Button).DataContext;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.Location))
				{
					var editTool = new EditToolDialog(tool);
					editTool.ShowDialog();
					RefreshRegisteredTools();
				}
			}
		}

		/// <summary>
		/// Runs registered tools by Location, then shows the Running tab. The multi-selection path
		/// skips only null items, while the single-row path also skips a blank Location.
		/// </summary>
		private void btnLoad_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (_controller == null)
			{
				return;
			}
			if (RegisteredToolsListBox.SelectedItems.Count > 1)
			{
				var ToolManagerItemList = new List<RegisteredToolInfo>();
				foreach (var item in RegisteredToolsListBox.SelectedItems)
				{
					ToolManagerItemList.Add(item as RegisteredToolInfo);
				}

				foreach (RegisteredToolInfo item in ToolManagerItemList)
				{
					if (item != null)
					{
						_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(item.Location)));
					}
				}
				TabItemRunning.IsSelected = true; 
			}
			else
			{
				var tool = (RegisteredToolInfo)(sender as Button).DataContext;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.Location))
				{
					_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.Location)));
				}
				TabItemRunning.IsSelected = true;  
			}

		}

		/// <summary>
		/// One confirmation covers the whole multi-selection. On OK each selected tool is
		/// unregistered and the list reloads once. For a single row the prompt appears only when
		/// the button's row carries a tool.
		/// </summary>
		private void btnUnregisterTool_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is Button))
			{
				return;
			}
			if (_controller == null)
			{
				return;
			}
			if (RegisteredToolsListBox.SelectedItems.Count > 1)
			{
				if (MessageBox.Show(Properties.Resources.ToolManager_Unregister_Prompt_Text, Properties.Resources.ToolManager_Unregister_Text, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
				{
					var RegisteredToolsList = new List<RegisteredToolInfo>();
					foreach (var item in RegisteredToolsListBox.SelectedItems)
					{
						RegisteredToolsList.Add(item as RegisteredToolInfo);
					}

					foreach (RegisteredToolInfo item in RegisteredToolsList)
					{
						if (item != null)
						{
							_controller.RegisterTool(item, ToolRegisterCallbackType.Unregister, true);
						}
					}
					RefreshRegisteredTools();
				}
			}
			else
			{
				var tool = (RegisteredToolInfo)(sender as Button).DataContext;
				if (tool != null)
				{
					if (MessageBox.Show(Properties.Resources.ToolManager_Unregister_Prompt_Text, Properties.Resources.ToolManager_Unregister_Text, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
					{
						_controller.RegisterTool(tool, ToolRegisterCallbackType.Unregister, true);
						RefreshRegisteredTools();
					}
				}
			}
		}

		/// <summary>
		/// Persists AutoLoad through RegisterTool. With several rows selected, and the clicked
		/// checkbox belonging to one of them, its new checked state is copied to every selected
		/// tool before each one is re-registered. If the clicked row is outside the selection,
		/// nothing is sent. With one or no row selected, only the clicked row's tool is
		/// re-registered.
		/// </summary>
		private void ChkboxAutoload_Click(object sender, RoutedEventArgs e)
		{
			if (!(sender is CheckBox))
			{
				return;
			}
			if (_controller == null)
			{
				return;
			}
			if (RegisteredToolsListBox.SelectedItems.Count > 1)
			{
				var RegisteredToolsList = new List<RegisteredToolInfo>();
				var ToolInfoObj = (RegisteredToolInfo)(sender as CheckBox).DataContext;
				if (RegisteredToolsListBox.SelectedItems.Contains(ToolInfoObj))
				{
					foreach (var item in RegisteredToolsListBox.SelectedItems)
					{
						if ((sender as CheckBox).IsChecked == true)
						{
							if (item is RegisteredToolInfo)
							{
								(item as RegisteredToolInfo).AutoLoad = true;
							}
						}
						else
						{
							if (item is RegisteredToolInfo)
							{
								(item as RegisteredToolInfo).AutoLoad = false;
							}
						}
						RegisteredToolsList.Add(item as RegisteredToolInfo);
					}
	 
					foreach (RegisteredToolInfo item in RegisteredToolsList)
					{
						if (item != null)
						{
							_controller.RegisterTool(item);
						}
					}
				}
			}
			else
			{
				var tool = (RegisteredToolInfo)(sender as CheckBox).DataContext;
				if(tool != null)
				{
					_controller.RegisterTool(tool);
				}
			}
		}

        #endregion

        #region Tool Manager Contextual Menu Events and methods
        /// <summary>
        /// Builds and opens a context menu for the single selected running tool; with several tools
        /// selected it does nothing. The menu is cached per tool Handle in
        /// MapBasicApplication.MbxContextMenu, so items without the "Added" tag stay in place
        /// across openings. Items this method added on an earlier opening are stripped by
        /// RevertMenu before fresh ones are added.
        /// </summary>
        private void PanelBorder_OnPreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var selectedTool = ToolManagerListBox.SelectedItem as TeltaTro.Types.IMapBasicApplication;
            if (ToolManagerListBox.SelectedItems.Count > 1)
            {
                return;
            }
            if (selectedTool != null)
            {
                ContextMenu contextMenu;
                var isContextMenuExists = MapBasicApplication.MbxContextMenu.TryGetValue(selectedTool.Handle, out contextMenu);
                // A new menu gets an automation id built from the tool's file name, for example
                // ContextMenu_Buffer for C:\Tools\Buffer.mbx. It is then stored so that later
                // openings reuse it.
                if (!isContextMenuExists)
                {
                    contextMenu = new System.Windows.Controls.ContextMenu();
                    
                    if (!String.IsNullOrEmpty(selectedTool.MbxPath))
                        contextMenu.SetValue(AutomationProperties.AutomationIdProperty, string.Format("{0}_{1}", "ContextMenu", System.IO.Path.GetFileNameWithoutExtension(selectedTool.MbxPath)));
                  
                    if (!MapBasicApplication.MbxContextMenu.ContainsKey(selectedTool.Handle))
                        MapBasicApplication.MbxContextMenu.Add(selectedTool.Handle, contextMenu);
                }

                // Revert back to original menu
                RevertMenu(contextMenu);                              

                // The default-command item is inserted first and shown in bold. When the tool
                // supplies no text, the item uses the formatted resource with the tool's name.
                if (selectedTool.HasDefaultCommand)
                {
                    string defaultCommandText = selectedTool.DefaultCommandText;
                    if (string.IsNullOrWhiteSpace(defaultCommandText))
                    {
                        defaultCommandText = string.Format(Properties.Resources.ToolManager_DefaultCommand_Text, selectedTool.Name);
                    }

                    String defaultIconUri = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/tools_16x16.png";
                    // Icon fallback order: the tool's ImageUri if set, else the built-in tools
                    // icon. If building the image throws, for example on a relative or malformed
                    // URI, the built-in icon is tried, and if that also fails the item has no
                    // image.
                    String iconUri = (!String.IsNullOrEmpty(selectedTool.ImageUri)) ? selectedTool.ImageUri : defaultIconUri;
                    BitmapImage bitmap;
                    try
                    {
                        bitmap = new BitmapImage(new Uri(iconUri));
                    }
                    catch (Exception)
                    {
                        try
                        {
                            bitmap = new BitmapImage(new Uri(defaultIconUri));
                        }
                        catch (Exception)
                        {
                            bitmap = null;
                        }
                    }
                    var defaultCommand = new System.Windows.Controls.MenuItem
                    {
                        Header = new TextBlock { Text = defaultCommandText, FontWeight = FontWeights.Bold },
                        Icon = new System.Windows.Controls.Image
                        {
                            Source = bitmap
                        },
                        Tag = "Added",
                        ToolTip = new ScreenTip 
                        {
                            Content = Properties.Resources.ToolManager_DefaultCommand_ToolTip_Text
                        },
                        Name = "ToolDefaultCommandMenuItem"
                    };
                    TeltaTroRibbonToolTip tooltip = new TeltaTroRibbonToolTip()
                    {
                        ToolTipDescription = defaultCommandText,
                        ToolTipText = Properties.Resources.ToolManager_DefaultCommand_ToolTip_Text,
                        ShowHelpText = false
                    };
                    defaultCommand.SetScreenTip(tooltip);                    
                    contextMenu.Items.Insert(0, defaultCommand);
                    // The handler captures selectedTool. The item it is attached to is removed by
                    // RevertMenu on the next opening, so each opening wires fresh handlers.
                    defaultCommand.Click += (o, args) => RunApplicationDefaultCommand(selectedTool);
                }

				// IsApplicationRegistered picks the label and icon. RegMenuItem_Click checks the
				// same flag again when the item is clicked.
				string registerIconUri = selectedTool.IsApplicationRegistered ? "pack://application:,,,/miui;component/Images/delLayer_16x16.png" : "pack://application:,,,/TeltaTro.StyleResources;component/Images/Tools/registerTool_16x16.png";
                var mi = new System.Windows.Controls.MenuItem
                {
                    Header = selectedTool.IsApplicationRegistered ? Properties.Resources.ToolManager_Unregister_Text : Properties.Resources.ToolManager_Register_Text,
                    Icon = new System.Windows.Controls.Image { Source = new BitmapImage(new Uri(registerIconUri)) },
					Tag = "Added",
					Name = "Register_UnregisterToolMenuItem"
                };

                // A separator is added only when something already sits above it, such as the
                // default command or untagged cached items. It carries the Added tag too, so
                // RevertMenu removes it next time.
                if (contextMenu.Items.Count > 0)
                {
                    contextMenu.Items.Add(new System.Windows.Controls.Separator { Tag = "Added" });
                }

                contextMenu.Items.Add(mi);

                mi.Click += (a, c) => RegMenuItem_Click(selectedTool);
                contextMenu.PlacementTarget = sender as FrameworkElement;
                
                // A Label or StackPanel sender opens the menu below that element. Any other
                // sender, including the list box reached through Shift+F10 with null event args,
                // opens it at the mouse pointer.
                if (sender is System.Windows.Controls.Label || sender is System.Windows.Controls.StackPanel)
                {
                    contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                }
                else
                {
                    contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                }
                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Removes every item that is a Control tagged "Added". The index advances only when
        /// nothing was removed, so the item that shifts into the same slot is checked too. For
        /// [default(Added), X, Separator(Added), Register(Added)] the loop leaves [X].
        /// </summary>
        private void RevertMenu(ContextMenu menu)
        {
            if (menu != null)
            {
                var count = menu.Items.Count;
                for (var i = 0; i < count; )
                {
                    if (menu.Items[i] is System.Windows.Controls.Control &&
                        ((System.Windows.Controls.Control) menu.Items[i]).Tag != null &&
                        ((System.Windows.Controls.Control) menu.Items[i]).Tag.ToString() == "Added")
                    {
                        menu.Items.RemoveAt(i);
                        count--;
                    }
                    else
                    {
                        ++i;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a RegisteredToolInfo from the running tool, with AutoLoad off. An unregistered
        /// tool opens the register dialog pre-filled with it. A registered tool takes the app's Id
        /// and, after confirmation, is unregistered unless that Id parses to -1. The registered
        /// list reloads after either change.
        /// </summary>
        void RegMenuItem_Click(IMapBasicApplication app)
        {
            if (app == null)
            {
                return;
            }
            if (_controller == null)
            {
                return;
            }
            //get the app and check whether the Tool is already registered or not
            //if registered bring up a window to ask for something like Do you really want to unregister this tool? 
            //if yes unregister it otherwise do nothing.
            //if not registered bring up a window to gather all the info that is needed to register a tool and then register it.
			RegisteredToolInfo item = new RegisteredToolInfo();
			item.Title = app.Name;
			item.Description = app.Description;
			item.Location = app.MbxPath;
			item.AutoLoad = false;
			item.ImageUri = app.ImageUri;

            if (!app.IsApplicationRegistered)
            {
                var regtool = new RegisterToolDialog(item);
                regtool.ShowDialog();
                RefreshRegisteredTools();
            }
            else
            {
				item.Id = app.Id;
                if (MessageBox.Show(Properties.Resources.ToolManager_Unregister_Prompt_Text, Properties.Resources.ToolManager_Unregister_Text, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // An Id of -1 skips both the unregister call and the reload.
                    if (int.Parse(item.Id) != -1)
					{
						_controller.RegisterTool(item, ToolRegisterCallbackType.Unregister, true);
						RefreshRegisteredTools();
                    }
                }
            }    
        }

		/// <summary>
		/// Installs a filter on the view of the list box that matches the search box's Name:
		/// Registered matches on Title, Running on Name, Recent on MbxName. Matching is a
		/// case-insensitive substring test, so "buf" matches "Buffer Tool". The search text is
		/// captured when the search runs, so later typing has no effect until the next search. An
		/// empty box leaves the current filter in place.
		/// </summary>
		private void SearchBoxUserControl_OnSearch(object sender, RoutedEventArgs e)
		{
			var search = sender as SearchBoxUserControl;
			if (search != null && search.SearchTermsBox.HasText)
			{
					var searchitem = search.SearchTermsBox.Text;
				if (search.Name == "RegTabSearchBoxUserControl")
				{
					RegisteredToolsListBox.Items.Filter = (obj) =>
					{
						var item = (RegisteredToolInfo)obj;
						if (item == null)
							return false;
						var searchvalue = item.Title.ToUpper();
						if (String.IsNullOrEmpty(searchvalue))
							return false;
						return searchvalue.ToUpper().IndexOf(searchitem.ToUpper(), StringComparison.OrdinalIgnoreCase) > -1;
					};
					return;
				}
				if (search.Name == "RunTabSearchBoxUserControl")
				{
					ToolManagerListBox.Items.Filter = (obj) =>
					{
						var item = (IMapBasicApplication)obj;
						if (item == null)
							return false;
						var searchvalue = item.Name.ToUpper();
						if (String.IsNullOrEmpty(searchvalue))
							return false;
						return searchvalue.ToUpper().IndexOf(searchitem.ToUpper(), StringComparison.OrdinalIgnoreCase) > -1;
					};
					return;
				}
				if (search.Name == "RecentTabSearchBoxUserControl")
				{
					RecentToolListBox.Items.Filter = (obj) =>
					{
						var item = (RecentToolInfo)obj;
						if (item == null)
							return false;
						var searchvalue = item.MbxName.ToUpper();
						if (String.IsNullOrEmpty(searchvalue))
							return false;
						return searchvalue.ToUpper().IndexOf(searchitem.ToUpper(), StringComparison.OrdinalIgnoreCase) > -1;
					};
				}
			}               
		}

		/// <summary>
		/// Emptying a box removes that tab's filter and refreshes its view so all items show again.
		/// Edits that leave text in the box keep the current filter.
		/// </summary>
		private void SearchBoxUserControl_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			var search = sender as SearchBoxUserControl;
			if (search != null && search.SearchTermsBox.Text.Length == 0)
			{
				if (search.Name == "RegTabSearchBoxUserControl")
				{
					RegisteredToolsListBox.Items.Filter = null;
					RegisteredToolsListBox.Items.Refresh();
					return;
				}
				if (search.Name == "RunTabSearchBoxUserControl")
				{
					ToolManagerListBox.Items.Filter = null;
					ToolManagerListBox.Items.Refresh();
					return;
				}
				if (search.Name == "RecentTabSearchBoxUserControl")
				{
					RecentToolListBox.Items.Filter = null;
					RecentToolListBox.Items.Refresh();
				}
			}
		}

		/// <summary>
		/// Alt+F, with no Ctrl or Shift, focuses the search box of the selected tab: index 0 is
		/// Running, 1 is Registered and 2 is Recent. While Alt is held the key arrives as
		/// Key.System, which is why SystemKey is tested instead of Key.
		/// </summary>
		private void ToolManagerControl_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if ((Keyboard.Modifiers & ModifierKeys.Alt) > 0 && (Keyboard.Modifiers & ModifierKeys.Control) ==0 && (Keyboard.Modifiers & ModifierKeys.Shift) == 0)
			{
				if (e.SystemKey == Key.F)
				{
					switch (ToolManagerTabControl.SelectedIndex)
					{
						case 0:
							System.Windows.Input.Keyboard.Focus(RunTabSearchBoxUserControl.SearchTermsBox);
							e.Handled = true;
							break;
						case 1:
							System.Windows.Input.Keyboard.Focus(RegTabSearchBoxUserControl.SearchTermsBox);
							e.Handled = true;
							break;
						case 2:
							System.Windows.Input.Keyboard.Focus(RecentTabSearchBoxUserControl.SearchTermsBox);
							e.Handled = true;
							break;
						default:
							break;
					}
				}
			}
			// Shift+R, Shift+G and Shift+C switch to the Running, Registered and Recent tabs.
			// These keys are left to a focused text box, so a capital R, G or C can be typed in a
			// search box.
			if ((Keyboard.Modifiers & ModifierKeys.Shift) > 0 && (Keyboard.Modifiers & ModifierKeys.Control) == 0 && (Keyboard.Modifiers & ModifierKeys.Alt) == 0 && !(e.OriginalSource is TextBoxBase))
			{
				// The tab indices here match the ones used by the Alt+F switch above.
				switch (e.Key)
				{
					case Key.R:
						ToolManagerTabControl.SelectedIndex = 0;
						e.Handled = true;
						break;
					case Key.G:
						ToolManagerTabControl.SelectedIndex = 1;
						e.Handled = true;
						break;
					case Key.C:
						ToolManagerTabControl.SelectedIndex = 2;
						e.Handled = true;
						break;
					default:
					break;
				}
			}
		}

		private void OnDropDown_Click(object sender, RoutedEventArgs e)
		{
			OpenOptionsMenu(sender);
		}

		/// <summary>
		/// Optionses the button on preview key up.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
		private void OptionsButton_OnPreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Space)
			{
				OpenOptionsMenu(sender);
			}
		}

		/// <summary>
		/// Opens the options menu.
		/// </summary>
		/// <param name="sender">The sender.</param>
		private void OpenOptionsMenu(object sender)
		{
			// Opens the button's own ContextMenu anchored below the button and forces it visible.
			// A non-Button sender, or a button without a context menu, is ignored. Both the click
			// and a Space key-up lead here.
			if (!(sender is Button))
			{
				return;
			}
			var theButton = sender as Button;
			if (theButton.ContextMenu != null)
			{
				theButton.ContextMenu.PlacementTarget = (sender as Button);
				theButton.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
				theButton.ContextMenu.Visibility = System.Windows.Visibility.Visible;
				theButton.ContextMenu.IsOpen = true;
			}
		}

		#region Registered Tab

		/// <summary>
		/// Handles the PreviewKeyDown event of the RegisteredToolsListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
		private void RegisteredToolsListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Enter runs the selected tool by Location and then shows the Running tab.
			if (e.Key == Key.Return)
			{
				var tool = RegisteredToolsListBox.SelectedItem as RegisteredToolInfo;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.Location))
				{
					_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.Location)));
				}
				TabItemRunning.IsSelected = true;
			}
			// Space sets AutoLoad on every selected tool to the opposite of the first selected
			// tool's value, so a mixed selection becomes uniform: first true and second false
			// leaves both false. Marking the event handled keeps the list box from also acting on
			// Space.
			if (e.Key == Key.Space && RegisteredToolsListBox.SelectedItems.Count >= 1)
			{
				var load = !((RegisteredToolInfo)RegisteredToolsListBox.SelectedItems[0]).AutoLoad;
				foreach (var item in RegisteredToolsListBox.SelectedItems)
				{
					((RegisteredToolInfo) item).AutoLoad = load;
				}
				e.Handled = true;
			}
			// Shift shortcuts that need exactly one selected tool: L runs it and shows the Running
			// tab, E opens the edit dialog and reloads, U terminates it, and N unregisters it and
			// reloads. N calls RegisterTool directly, without the confirmation prompt the
			// unregister button shows.
			if ((Keyboard.Modifiers & ModifierKeys.Shift) > 0 && (Keyboard.Modifiers & ModifierKeys.Control) == 0 && (Keyboard.Modifiers & ModifierKeys.Alt) == 0 && RegisteredToolsListBox.SelectedItems.Count == 1)
			{
				var tool = RegisteredToolsListBox.SelectedItem as RegisteredToolInfo;
				switch (e.Key)
				{
					case Key.L:
						if (tool != null)
						{
							_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.Location)));
							ToolManagerTabControl.SelectedIndex = 0;
							e.Handled = true;
						}
						break;
					case Key.E:
						if (tool != null)
						{
							var editTool = new EditToolDialog(tool);
							editTool.ShowDialog();
							RefreshRegisteredTools();
							e.Handled = true;
						}
						break;
					case Key.U:
						if (tool != null)
						{
							_controller.RunMapBasicCommand(string.Format("terminate application \"{0}\"", EscapeMapBasicString(tool.Location)));
							e.Handled = true;
						}
						break;
					case Key.N:
						if (tool != null)
						{
							_controller.RegisterTool(tool, ToolRegisterCallbackType.Unregister, true);
							RefreshRegisteredTools();
							e.Handled = true;
						}
						break;
					default:
						break;
				}
			}
		}
		#endregion

		#region Recent Tab
		/// <summary>
		/// Called when [preview key down].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
		private void RecentToolListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Enter runs the selected recent entry by MbxPath and then shows the Running tab.
			if (e.Key == Key.Return)
			{
				var tool = RecentToolListBox.SelectedItem as RecentToolInfo;
				if (tool != null && !string.IsNullOrWhiteSpace(tool.MbxPath))
				{
					_controller.RunMapBasicCommand(string.Format("run application \"{0}\"", EscapeMapBasicString(tool.MbxPath)));
				}
				TabItemRunning.IsSelected = true;
			}
		} 
		#endregion

		/// <summary>
		/// Called when [preview key down].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
		private void ToolManagerListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if ((Keyboard.Modifiers & ModifierKeys.Shift) > 0 && (Keyboard.Modifiers & ModifierKeys.Control) == 0 && (Keyboard.Modifiers & ModifierKeys.Alt) == 0 && ToolManagerListBox.SelectedItems.Count == 1)
			{
				var tool = ToolManagerListBox.SelectedItem as IMapBasicApplication;
				switch (e.Key)
				{
					case Key.H:
						if (tool != null && tool.IsHelpSupported)
						{
							tool.Help(null);
							e.Handled = true;
						}
						break;
					case Key.I:
						if (tool != null && tool.IsAboutSupported)
						{
							tool.About(null);
							e.Handled = true;
						}
						break;
					case Key.U:
						if (tool != null && tool.IsActive)
						{
							_controller.RunMapBasicCommand(string.Format("terminate application \"{0}\"", EscapeMapBasicString(tool.MbxPath)));
							e.Handled = true;
						}
						break;
					default:
						break;
				}
				// Shift+F10 arrives as Key.System with SystemKey F10. It opens the same menu as a
				// right-click, passing null event args, which that handler never reads.
				if (e.SystemKey == Key.F10 && tool != null)
				{
					PanelBorder_OnPreviewMouseRightButtonUp(sender, null);
					e.Handled = true;
				}
			}
		}
		#endregion
    }
}
