/*
 * A welcome window shown while the main application starts. Once the application is instantiated
 * it hides the main application window, and it shows that window and brings it forward again when
 * it closes. Its view model gets static callbacks for closing, minimizing and setting application
 * visibility. Every change to the main window first awaits
 * MapBasicCommandUtilities.IsAppInstantiated() and then runs through the main thread's dispatcher.
 * The window's first size and position come from a per-language ribbon state XML file, or else
 * fill the current screen maximized. On close it logs how long it was open and whether it was
 * canceled; it swallows keys other than F1, Escape and Ctrl+F4.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.IO;
using System.Xml.Serialization;
using TeltaTro.Constants;
using TeltaTro.Controls.ViewModels;
using TeltaTro.Controls.Models;
using TeltaTro.MiPro.MiSense;
using System.Threading.Tasks;
using Path = System.IO.Path;
using RESOURCE = TeltaTro.Controls.Properties.Resources;
using TeltaTro.Types;
using System.Windows.Threading;

namespace TeltaTro.Controls.Windows
{


    /// <summary>
    /// Interaction logic for WelcomeWindow.xaml
    /// </summary>
    public partial class WelcomeWindow : Window
    {
		//-----------------------------------------------------------------------
		// Member Variables
		//------------------
		
        private readonly Dispatcher _mainWindowDispatcher;
        /// <summary>
        /// Set on close so that a late AfterTeltaTroCoreLoadsAsync does not hide the main window that
        /// OnClosed has just shown.
        /// </summary>
        private bool _isClosing;
        /// <summary>
        /// Starts as true and only CloseWelcomeWindow changes it, so a close by any other route is
        /// logged as canceled.
        /// </summary>
        private bool _isCanceled = true;
        /// <summary>
        /// OnClosed logs whole seconds since this moment; the int cast truncates, so 42.9 s is
        /// logged as 42.
        /// </summary>
        private readonly DateTime _startDateTime;


        //-----------------------------------------------------------------------
        // Construction
        //--------------
        public WelcomeWindow(Dispatcher mainThreadDispatcher)
        {
            // The main application window belongs to this dispatcher's thread, so every Invoke
            // helper below marshals its work through it.
            _mainWindowDispatcher = mainThreadDispatcher;

            _startDateTime = DateTime.Now;
            InitializeComponent();
            // ResourceBarControl gets its own MapBasicCommandUtilities, bound to the main thread's
            // dispatcher rather than this window's.
            ResourceBarControl.MbCommandUtilities = new MapBasicCommandUtilities(_mainWindowDispatcher);//Generate MapBasicCommandUtilities instance
            this.DataContext = new WelcomeWindowViewModel(mainThreadDispatcher);
            // Not awaited: the constructor goes on while this waits for the application to be
            // instantiated.
            AfterTeltaTroCoreLoadsAsync();
            // The actions are static and set only when null, so once assigned they keep pointing
            // at the instance that first set them.
            if (WelcomeWindowViewModel.CloseWelcomeWindowAction == null)
                WelcomeWindowViewModel.CloseWelcomeWindowAction = CloseWelcomeWindow;
            if (WelcomeWindowViewModel.MinimizeWelcomeWindowAction == null)
                WelcomeWindowViewModel.MinimizeWelcomeWindowAction = MinimizeWelcomeWindow;
            if (WelcomeWindowViewModel.SetApplicationVisibilityAction == null)
                WelcomeWindowViewModel.SetApplicationVisibilityAction = SetApplicationVisibility;
        }

        /// <summary>
        /// Runs from the constructor; once the main application exists it hides the main window.
        /// </summary>
        private async void AfterTeltaTroCoreLoadsAsync()
        {
            var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if ( result && !_isClosing)
            {
                SetApplicationVisibility(Visibility.Hidden);
            }
        }


        //-----------------------------------------------------------------------
        // Overrides
        //-----------
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // Done here because the window handle now exists, which Screen.FromHandle needs, and
            // the window has not been shown yet.
            GetWindowPositionAndSize();
        }

        /// <summary>
        /// Size comes from the working area, which leaves out the taskbar, but position comes from
        /// the full screen bounds. Both are converted to WPF units before maximizing, so the
        /// restore size fits the screen.
        /// </summary>
        private void SetMaximizedWindowState()
        {
            var screen = System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);

            Width = ConvertFromDeviceToWpf(screen.WorkingArea.Width);
            Height = ConvertFromDeviceToWpf(screen.WorkingArea.Height);
            Left = ConvertFromDeviceToWpf(screen.Bounds.Left);
            Top = ConvertFromDeviceToWpf(screen.Bounds.Top);

            WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// At 144 DPI, M11 is 1.5, screenDpi is 144, and a 1920-pixel width becomes 1920 / (144 /
        /// 96) = 1280 units. With no presentation source yet, the device value is returned
        /// unchanged.
        /// </summary>
        private double ConvertFromDeviceToWpf(double deviceSize)
        {
            var presentationSource = System.Windows.PresentationSource.FromVisual(this);
            double wpfSize = deviceSize;
            if (presentationSource?.CompositionTarget != null)
            {
                var screenDpi = 96*presentationSource.CompositionTarget.TransformToDevice.M11;
                const double wpfDpi = 96;
                wpfSize = deviceSize/(screenDpi/wpfDpi);
            }
            return wpfSize;
        }

        protected override void OnClosed(EventArgs e)
        {
            _isClosing = true;
            this.Cursor = Cursors.Wait;
            // SetApplicationVisibility is async void, so the main window is shown and brought
            // forward after OnClosed has already returned.
            SetApplicationVisibility(Visibility.Visible);
            // The usage log call runs synchronously on the main thread; with a null dispatcher
            // nothing is logged.
            _mainWindowDispatcher?.Invoke(() =>
            {
                UsageLogger.LogDialogTimeEvent(RESOURCE.WelcomeWindow_Title,
                    (int)(DateTime.Now - _startDateTime).TotalSeconds, _isCanceled);
            });
            base.OnClosed(e);
        }

        //-----------------------------------------------------------------------
        // Methods
        //---------

        private  void CloseWelcomeWindow(bool canceled )
        {
            // Exceptions from Close are swallowed; the finally always resets the cursor that
            // OnClosed set to Wait.
            try
            {
                // Set before Close because OnClosed reads it when logging.
                _isCanceled = canceled;
                Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Hiding only sets Visibility. Showing also sets the main window topmost after 200 ms and
        /// clears it 200 ms later, which raises it above other windows without pinning it. It then
        /// activates the window if it is not active and focuses it. The Invoke helpers other than
        /// InvokeApplicationGetIsActive are async void, so the delays do not wait for them to
        /// finish.
        /// </summary>
        private async void SetApplicationVisibility( Visibility appVisibility )
        {
            // Does nothing until the main application is instantiated.
            if( !await MapBasicCommandUtilities.IsAppInstantiated() )
                return;

            InvokeApplicationSetVisibility( appVisibility );

            if( appVisibility == Visibility.Visible )
            {
                await Task.Delay(200);

                InvokeApplicationSetTopmost( true );

                await Task.Delay(200);

                InvokeApplicationSetTopmost( false );
                var isActive = await InvokeApplicationGetIsActive();
                if( !isActive )
                    InvokeApplicationActivate();

                InvokeApplicationFocus();
            }
        }

        /// <summary>
        /// Shared pattern of the Invoke helpers: check instantiation again, then block a
        /// thread-pool task on the dispatcher's Invoke so MainWindow is touched on its own thread.
        /// Because the method is async void, the ApplicationException thrown when the application
        /// is missing goes to the synchronization context, not to the caller.
        /// </summary>
        private async void InvokeApplicationSetVisibility( Visibility visibility )
        {
            var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if( result )
            {
                // The await resumes only after the dispatcher has applied the change; with a null
                // dispatcher the task does nothing.
                await Task.Run(() =>
                {
                    _mainWindowDispatcher?.Invoke(() =>
                    {
                        GartaTixApplication.ApplicationInstance.MainWindow.Visibility = visibility;
                    });
                });
            }
            else
            {
                throw new ApplicationException( "Main Window is not ready for interaction yet." );
            }
        }

        /// <summary>
        /// Follows the same check-then-dispatch pattern for MainWindow.Topmost.
        /// </summary>
        private async void InvokeApplicationSetTopmost( bool isTopmost )
        {
	        var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if( result )
            {
                await Task.Run(() =>
                {
                    _mainWindowDispatcher?.Invoke(() =>
                    {
                        GartaTixApplication.ApplicationInstance.MainWindow.Topmost = isTopmost;
                    });
                });
            }
            else
            {
                throw new ApplicationException( "Main Window is not ready for interaction yet." );
            }
        }

        /// <summary>
        /// The only awaitable helper, so SetApplicationVisibility can use its result. isActive is
        /// written inside the dispatcher lambda and read after Task.Run completes; it stays false
        /// if the dispatcher is null.
        /// </summary>
        private async Task<bool> InvokeApplicationGetIsActive()
        {
            var isActive = false;
            var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if( result )
            {
                await Task.Run(() =>
                {
                    _mainWindowDispatcher?.Invoke(() =>
                    {
                        isActive = GartaTixApplication.ApplicationInstance.MainWindow.IsActive;

                    });
                });
            }
            else
            {
                throw new ApplicationException( "Main Window is not ready for interaction yet." );
            }
            return isActive;
        }

        /// <summary>
        /// Same pattern, calling MainWindow.Activate on the main thread.
        /// </summary>
        private async void InvokeApplicationActivate()
        {
	        var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if( result )
            {
                await Task.Run(() =>
                {
                    _mainWindowDispatcher?.Invoke(() =>
                    {
                        GartaTixApplication.ApplicationInstance.MainWindow.Activate();
                    });
                });
            }
            else
            {
                throw new ApplicationException( "Main Window is not ready for interaction yet." );
            }
        }

        /// <summary>
        /// Same pattern, giving MainWindow keyboard focus on the main thread.
        /// </summary>
        private async void InvokeApplicationFocus()
        {
            var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if( result )
            {
                await Task.Run(() =>
                {
                    _mainWindowDispatcher?.Invoke(() =>
                    {
                        GartaTixApplication.ApplicationInstance.MainWindow.Focus();
                    });
                });
            }
            else
            {
                throw new ApplicationException( "Main Window is not ready for interaction yet." );
            }
        }

        /// <summary>
        /// Assigned as the view model's MinimizeWelcomeWindowAction.
        /// </summary>
        private void MinimizeWelcomeWindow()
        {
            WindowState = WindowState.Minimized;
        }

        //-----------------------------------------------------------------------
        // Events
        //--------
        
        private void UIElement_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Closing through this element is logged as canceled.
            CloseWelcomeWindow(true);
        }

        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The bound command can always run.
            e.CanExecute = true;
        }

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The command closes the window the same way, counting as canceled.
            CloseWelcomeWindow(true);
        }


        //-----------------------------------------------------------------------
        // Private Methods
        //------------------

        private void GetWindowPositionAndSize()
        {
            // Any error while reading or deserializing is swallowed, leaving the window at its
            // XAML size and position.
            try
            {
                // There is one file per UI language, e.g. GartaTix.RibbonState.en.xml for
                // English.
                var ribbonParametersPath = Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder,
                    $@"GartaTix.RibbonState.{System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName
                        }.xml");

                // When the file exists the method returns after it, so the maximized fallback
                // below applies only when no file is found.
                if (File.Exists(ribbonParametersPath))
                {
                    using (var reader = new StreamReader(ribbonParametersPath))
                    {
                        var serializer = new XmlSerializer(typeof(RibbonStateParams));
                        if (serializer.Deserialize(reader) is RibbonStateParams deserializeParams)
                        {
                            // WindowState is set to Normal first so the next four values set the
                            // restored bounds; the array order is Top, Left, Width, Height, and
                            // fewer than four entries throws into the catch.
                            WindowState = WindowState.Normal;
                            Top = deserializeParams.RibbonStateParamsWindowStates.ArrayList.Double[0];
                            Left = deserializeParams.RibbonStateParamsWindowStates.ArrayList.Double[1];
                            Width = deserializeParams.RibbonStateParamsWindowStates.ArrayList.Double[2];
                            Height = deserializeParams.RibbonStateParamsWindowStates.ArrayList.Double[3];
                            // A saved maximized flag replaces the restored size and position with
                            // the screen's and maximizes again.
                            if (deserializeParams.RibbonStateParamsWindowStates.ArrayList.IsWindowMaximized)
                            {
                                SetMaximizedWindowState();
                            }
                        }
                    }
                    return;
                }

                // if it does not exist, it will default to the maximized state anyway
                SetMaximizedWindowState();
            }
            catch (Exception)
            {
            }
        }

        private void WelcomeWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Turning Topmost on and straight off brings the window to the front without leaving
            // it pinned above others.
            if (!this.Topmost)
            {
                this.Topmost = true;
                this.Topmost = false;
            }

            if (!this.IsActive)
            {
                // Activate makes this the foreground window when it is not already active.
                this.Activate();
            }       

            // Fills the account panel when someone is logged in.
            AccountPanel.UpdateUI();
        }

        private async void WelcomeWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F1 with no modifiers opens help contents, owned by the main window, once the
            // application exists. The key is marked handled either way.
            if (e.Key == Key.F1 && e.KeyboardDevice.Modifiers == ModifierKeys.None)
            {
                var result = await MapBasicCommandUtilities.IsAppInstantiated();
                if (result)
                {
                    var owningWindow = GartaTixApplication.ApplicationInstance?.MainWindow;
                    TeltaTro.Commands.HelpCommands.HelpContents.Execute(owningWindow, null);
                }
                e.Handled = true;
            }
            else
            {
                // Every other key is marked handled, so it does not reach the controls, except
                // Escape and Ctrl+F4. Ctrl+F4 gives (false || false) = false and passes through,
                // while Shift+F4 is handled.
                e.Handled = e.Key != Key.Escape && (e.Key != Key.F4 || e.KeyboardDevice.Modifiers != ModifierKeys.Control);
            }
        }
    }
}
