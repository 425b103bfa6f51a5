/*
 * A launch window that opens a TeltaTro Pro workspace (.wor) or table (.tab) file and then closes
 * itself. The user picks the file in a file dialog or clicks an image tile whose ToolTip holds its
 * path. Both routes go through OpenPath, which checks the path, then hands it to OpenTable or
 * OpenWorkspace by extension. Those two pass it to a MapBasicCommandUtilities built on this
 * window's Dispatcher. The window also steps through panels: what's-new leads to the MiSense
 * panel, whose finish button saves the activation value from the bound view model and closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Controls;
using TeltaTro.Constants;
using TeltaTro.MiPro.Base;
using TeltaTro.Controls.ViewModels;

namespace TeltaTro.Controls.Windows
{
	/// <summary>
	/// Interaction logic for LaunchWindow.xaml
	/// </summary>
	public partial class LaunchWindow : WpfWindow, INotifyPropertyChanged
	{
//-----------------------------BINDING CODE START-----------------------------//

        private MiSenseActivationViewModel _miSenseViewModel = new MiSenseActivationViewModel();

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged is raised only when the setter gets a different reference, so assigning
        /// the same instance leaves bindings untouched.
        /// </summary>
        public MiSenseActivationViewModel MiSenseViewModel
        {
            get { return _miSenseViewModel; }
            set
            {
                // If the ViewModel is ever available, and the setter is called, the event should notify with the property name
                // to execute the appropriate bounded things
                if (_miSenseViewModel != value)
                {
                    _miSenseViewModel = value;
                    OnPropertyChanged("MiSenseViewModel");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional invoke means nothing happens while no binding has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

//----------------------------BINDING CODE END-----------------------------//

        public string LeedsWorPath = "C:\\work\\Data\\1521_Workspace.WOR";
        public string UsaMapTabPath = "C:\\work\\Data\\USA.TAB";
        public string WorldTabPath = "C:\\work\\Data\\USA_CAPS.TAB";
        /// <summary>
        /// Created in the constructor from this window's Dispatcher and shared by OpenWorkspace and
        /// OpenTable.
        /// </summary>
        private readonly MapBasicCommandUtilities _mbCommandUtilities;

		public LaunchWindow()
		{
			InitializeComponent();
			_mbCommandUtilities = new MapBasicCommandUtilities(Dispatcher);
		}


        /// <summary>
        /// Being async void, this returns to OpenPath at its first await, so callers that close the
        /// window straight after do not wait for the workspace to finish opening.
        /// </summary>
        private async void OpenWorkspace(string workspacePath,Label outputMessage = null)
        {
            await _mbCommandUtilities.OpenWorkspace(workspacePath);
        }

  		private async void OpenTable(string tablePath,Label outputMessage = null)
        {
            await _mbCommandUtilities.OpenTable(tablePath, null, true);
		}

        private void CloseX_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	    {
	        Close();
	    }

	    private void TitleBar_MouseDown(object sender, MouseButtonEventArgs e)
	    {
	        // DragMove needs the left button held down, so other buttons are ignored.
	        if (e.ChangedButton == MouseButton.Left)
	            DragMove();
	    }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
	    {
	        // UseShellExecute hands the URI to the system's default handler instead of treating it
	        // as an executable; Handled stops WPF from navigating the hyperlink itself.
	        Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
	        e.Handled = true;
	    }

        private void BrowseWorkspace_OnClick(object sender, RoutedEventArgs e)
	    {
	        var path = string.Empty;
	        // The filter lists only .wor and .tab files, the two extensions OpenPath acts on.
	        var openFileDialog = new System.Windows.Forms.OpenFileDialog{Filter = "TeltaTro Pro Files|*.wor; *.tab"};
	        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
	        {
	            path = openFileDialog.FileName;
	        }

	        // A cancelled dialog leaves path empty, so nothing opens and the window stays up.
	        if (!string.IsNullOrEmpty(path))
            {
                OpenPath(path);
                Close();
            }
	    }

	    /// <summary>
	    /// Closes without opening any file.
	    /// </summary>
	    public void CreateNew_OnMouseLeftButtonUp(object sender, RoutedEventArgs e)
		{
		    Close();
		}

		private void Tile_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	    {
	        Cursor = System.Windows.Input.Cursors.Wait;
	        Image imageControl = sender as Image;
	        if (imageControl != null)
	        {
	            // Each tile image carries the path of its file as its ToolTip text.
	            string path = imageControl.ToolTip.ToString();
                OpenPath(path);
	            Cursor = Cursors.Arrow;
				Close();

			}
	        else
	        {
                // Any sender other than an Image ends here, before the cursor is reset below.
                throw new Exception("Unable to find file associated with Tile");
	        }
	        Cursor = Cursors.Arrow;
	    }

        /// <summary>
        /// An empty path throws NullReferenceException and a missing file throws
        /// FileNotFoundException. An existing file is opened as a table when it ends in .tab or as
        /// a workspace when it ends in .wor, compared after ToLower, so "A.TAB" also counts; any
        /// other extension does nothing.
        /// </summary>
        private void OpenPath(string path)
        {
            if (!String.IsNullOrEmpty(path))
            {
                // verify file exists
                if (File.Exists(path))
                {
                    if (path.ToLower().EndsWith(".tab"))
                    {
                        OpenTable(path);

                    }
                    if (path.ToLower().EndsWith(".wor"))
                    {
                        OpenWorkspace(path);
                    }
                }
                else
                {
                    throw new FileNotFoundException("Unable to find file with Path: " + path);
                }
            }
            else
            {
                throw new NullReferenceException("OpenPath method failed. Variable path IsNullOrEmpty");
            }
        }

        private void MiSenseFinishButton_Click(object sender, RoutedEventArgs e)
		{
			// The view model's activation value is saved before the window closes.
			MiSenseViewModel.SaveActivationValue();
			this.Close();
		}

		/// <summary>
		/// Expression-bodied, so ConstantsC.UserExperienceProgramHelpId() is called on every read
		/// rather than cached.
		/// </summary>
		private static int _userExperienceProgramHelpId => ConstantsC.UserExperienceProgramHelpId();

		private void MiSenseLearnMoreTextBlock_Click(object sender, RoutedEventArgs e)
		{
			TeltaTro.Commands.HelpCommands.ContextHelp.Execute(_userExperienceProgramHelpId, true);
		}

		private void WhatsNewFinishButton_Click(object sender, RoutedEventArgs e)
		{
			// Only one panel is visible at a time; this moves from what's-new to the MiSense
			// panel.
			WelcomeScreen.Visibility = Visibility.Hidden;
			WhatsNewDialog.Visibility = Visibility.Hidden;
			MiSenseDialog.Visibility = Visibility.Visible;
		}

    }
}
