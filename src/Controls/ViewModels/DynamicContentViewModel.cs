namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// The start screen's dynamic-content widget: the getting-started picture, whose mask shows while
    /// the pointer is over it, and the picture that links to the Li360 site.
    /// </summary>
    public class DynamicContentViewModel : ViewModelBase
    {
        private const string _imageBaseUri = "pack://application:,,,/TeltaTro.StyleResources;component/Images/";
        private bool _showGettingStartedStories;

        public bool ShowGettingStartedStories
        {
            get { return _showGettingStartedStories; }
            set
            {
                if (_showGettingStartedStories == value) return;

                _showGettingStartedStories = value;
                OnPropertyChanged(nameof(ShowGettingStartedStories));
            }
        }

        public string GettingStartedImage => $"{_imageBaseUri}Application/GettingStarted.png";
        public string Li360Image => $"{_imageBaseUri}Application/Li360.png";
        public string Li360Url => "https://li360.example/";
    }
}
