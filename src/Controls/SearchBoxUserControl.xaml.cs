using System.Windows;
using System.Windows.Controls;

namespace TeltaTro.Controls
{
	/// <summary>
	/// Search box user control.
	/// </summary>
	internal partial class SearchBoxUserControl : UserControl
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SearchBoxUserControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Occurs when the search term changed.
		/// </summary>
		public event RoutedEventHandler Search
		{
			// Handlers are attached on this control for the inner SearchBox's routed SearchEvent,
			// so they run only when that event reaches this element.
			add { this.AddHandler(SearchBox.SearchEvent, value); }
			remove { this.RemoveHandler(SearchBox.SearchEvent, value); }
		}

		/// <summary>
		/// Raise event if text changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SearchTermsBox_OnTextChanged(object sender, TextChangedEventArgs e)
		{
		    // Re-raises the inner box's arguments from this control so TextChanged subscribers
		    // here receive them.
		    RaiseEvent(e);
		}

        /// <summary>
        /// Event raised when the search text changed.
        /// </summary>
	    public event TextChangedEventHandler TextChanged
	    {
	        add { AddHandler(TextBox.TextChangedEvent, value); }
	        remove { RemoveHandler(TextBox.TextChangedEvent, value); }
	    }

	    /// <summary>
	    /// Gets the search box control.
	    /// </summary>
	    public SearchBox SearchBox
	    {
	        get { return SearchTermsBox; }
	    }
	}
}
