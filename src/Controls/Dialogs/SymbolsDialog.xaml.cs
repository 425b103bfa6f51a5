/*
 * Shows a symbol picker for a set of symbol properties, returns the chosen symbol, and announces
 * angle and background changes through two static events. The constructor hands the properties and
 * the mixed-property bit flags to the embedded selection control. On OK that control returns the
 * chosen properties and a bit mask of the mixed properties the user changed. After the choice is
 * added to the most-recently-used symbol list, the mask decides which events fire. On load the
 * window gains a title-bar help button, and a message hook catches its clicks and routes them to
 * context help.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using static TeltaTro.Commands.HelpCommands;
using TeltaTro.Constants;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.NativeInterop;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// Payload for SymbolAngleChangedEvent: the new rotation angle and the symbol type it applies
    /// to.
    /// </summary>
    public class SymbolAngleChangedEventArgs : EventArgs
    {
        public double RotationAngle {get; set; }
        public SymbolProperties.SymbolType Type { get; set; }
        public SymbolAngleChangedEventArgs(double angle, SymbolProperties.SymbolType type)
        {
            RotationAngle = angle;
            Type = type;
        }
    }

    /// <summary>
    /// Payload for SymbolBackgroundEffectsChangedEvent, carrying the pattern info read from the
    /// pattern control.
    /// </summary>
    public class SymbolBackgroundEffectsChangedEventArgs : EventArgs
    {
        public SymbolPatternInfo SymbolBackgroundInfo { get; set; }
        public SymbolBackgroundEffectsChangedEventArgs(SymbolPatternInfo symbolBackgroundInfo)
        {
            SymbolBackgroundInfo = symbolBackgroundInfo;
        }
    }

    public partial class SymbolsDialog : WpfModalDialog
    {
        /// <summary>
        /// Zero mask, used to test whether any bit of a flag is set.
        /// </summary>
        private const uint TN_NONE = 0x0000;

        /// <summary>
        /// Both events are static, so subscribers get events from every SymbolsDialog instance and
        /// stay subscribed after any one dialog closes. Handlers receive plain EventArgs and must
        /// cast to the derived argument type.
        /// </summary>
        public static event EventHandler SymbolBackgroundEffectsChangedEvent;

        public static event EventHandler SymbolAngleChangedEvent;

        private void ExecuteSymbolAngleChangedEvent(double angle, SymbolProperties.SymbolType type)
        {
            // Reading the delegate into a local first means an unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            EventHandler handler = SymbolAngleChangedEvent;
            if (handler != null)
            {
                SymbolAngleChangedEventArgs e = new SymbolAngleChangedEventArgs(angle, type);
                handler(this, e);
            }
        }

        private void ExecuteSymbolBackgroundChangedEvent(SymbolPatternInfo info)
        {
            EventHandler handler = SymbolBackgroundEffectsChangedEvent;
            if (handler != null)
            {
                // With no pattern info, subscribers get EventArgs.Empty instead of
                // SymbolBackgroundEffectsChangedEventArgs, so they must test the argument type.
                if (info != null)
                {
                    SymbolBackgroundEffectsChangedEventArgs e = new SymbolBackgroundEffectsChangedEventArgs(info);
                    handler(this, e);
                }
                else
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        public static int DialogHelpId
        {
            get
            { 
                return ConstantsC.SymbolDialogHelpID();
            }
        }
        
        public SymbolProperties SymbolPropery { get; set; }
        /// <summary>
        /// Bit flags for the properties that differed across the tools being edited; passed in as
        /// mixedProperties.
        /// </summary>
        public uint MixedProperties { get; set; }
        /// <summary>
        /// Bit mask of the mixed properties the user changed, filled in by OK from the selection
        /// control; zero means nothing changed.
        /// </summary>
        public uint ChangedMixedProperties { get; set; }

        public SymbolsDialog(SymbolProperties prop, uint mixedProperties)
        {
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this dialog's properties.
            DataContext = this;
            MixedProperties = mixedProperties;
            SymbolPropery = prop; 
            InitializeComponent();
            UsrCntrlSymbolSelectionAndViewControl.SetSymbolProperties(prop, mixedProperties);
        }

        private void BtnClick_OK(object sender, RoutedEventArgs e)
        {
            SymbolPropery = UsrCntrlSymbolSelectionAndViewControl.CollectSelectedSymbolProperties();

            // A null result leaves the dialog open with no result set, no MRU update and no
            // events.
            if (SymbolPropery == null)
                return;

            ChangedMixedProperties = UsrCntrlSymbolSelectionAndViewControl.ChangedMixedProperties(); 

            //Collect selected symbol info to use MRU
            TeltaTro.Application.MICore.Instance.CoreController.UpdateMRUSymbolList(SymbolPropery);

            if (ChangedMixedProperties != TN_NONE)
            {
                // The angle event fires when either the angle bit or the code-or-name bit is set.
                // For example, a mask with only TN_SYMBOL_CODE_OR_NAME_CHANGE raises both this
                // event and the background event.
                if ((ChangedMixedProperties & SymbolRotationUserControl.TN_SYMBOL_ANGLE) != TN_NONE ||
                    (ChangedMixedProperties & SymbolsViewControl.TN_SYMBOL_CODE_OR_NAME_CHANGE) != TN_NONE)
                {
                    // Symbols that are not TTFSymbolProperties report an angle of 0.0.
                    double angle = 0.0; 
                    TTFSymbolProperties ttfProp = SymbolPropery as TTFSymbolProperties;
                    if (ttfProp != null)
                    {
                         angle = (ttfProp).Angle;
                    }
                    ExecuteSymbolAngleChangedEvent(angle, SymbolPropery.Type);
                }

                if ((ChangedMixedProperties & SymbolPatternUserControl.TN_SYMBOL_BACKGROUND_EFFECTS) != TN_NONE ||
                    (ChangedMixedProperties & SymbolsViewControl.TN_SYMBOL_CODE_OR_NAME_CHANGE) != TN_NONE)
                {
                    ExecuteSymbolBackgroundChangedEvent(UsrCntrlSymbolSelectionAndViewControl.UsrCntrlSymbolView.UsrContrlSymbolPattern.PatternInfo);
                }
            }
            DialogResult = true;
            Close();
        }

        private void BtnClick_Cancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// The help button is added on Loaded because the native window handle and presentation
        /// source it needs exist by then.
        /// </summary>
        private void SymbolsDialog_Loaded(object sender, RoutedEventArgs e)
        {
            AddHelpIcon(this);
            // A double-click on a list item acts as OK; the handler is removed on Unloaded so it
            // does not outlive the dialog.
            SymbolsViewControl.SymbolListItemDoubleClicked += BtnClick_OK;
        }

        private void SymbolDialog_Unloaded(object sender, RoutedEventArgs e)
        {
            SymbolsViewControl.SymbolListItemDoubleClicked -= BtnClick_OK;
        }

        private static void AddHelpIcon(Window window)
        {
            var helper = new WindowInteropHelper(window);
            var hwnd = new HWND(helper.Handle);
            // Adds the context-help extended style to the window's existing extended styles
            // instead of replacing them.
            int exStyle = NativeMethods.GetWindowLong(hwnd, GWL.EXSTYLE);

            exStyle |= WS_EX.CONTEXTHELP;

            NativeMethods.SetWindowLong(hwnd, GWL.EXSTYLE, exStyle);
            // With no move, size or z-order change, this call only makes the frame redraw, so the
            // help button from the new style appears.
            NativeMethods.SetWindowPos(hwnd, HWND.NULL, 0, 0, 0, 0, SWP.NOMOVE | SWP.NOSIZE | SWP.NOZORDER | SWP.DRAWFRAME);
            ((HwndSource)PresentationSource.FromVisual(window)).AddHook(HelpHook);
        }

        private static IntPtr HelpHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Windows reserves the low four bits of a WM_SYSCOMMAND wParam, so they are masked off
            // before comparing with the context-help command.
            if (msg == WM.WM_SYSCOMMAND && (wParam.ToInt32() & 0xFFF0) == SC.CONTEXTHELP)
            {
                ContextHelp.Execute(DialogHelpId, true);
                // Marking the message handled keeps the default window procedure from also
                // processing the command.
                handled = true;
            }

            return IntPtr.Zero;
        }
    }
}
