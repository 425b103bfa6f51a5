namespace TeltaTro.Commands
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// The base of the library's commands: a routed UI command whose Execute and CanExecute overrides run when
    /// WPF routes the command (a button's Command, a menu item or the command's key gesture).
    /// </summary>
    [Serializable]
    public class TeltaTroCommand : RoutedUICommand, ITeltaTroCommand, INotifyPropertyChanged, ICommand
    {
        /// <summary>
        /// The enabled state as last set or queried.
        /// </summary>
        protected bool _enabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="TeltaTroCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public TeltaTroCommand(string text, string name, InputGestureCollection inputGestureCollection)
            : this(text, name, typeof(TeltaTroCommand), inputGestureCollection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeltaTroCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="ownerType">The type that is registering this command.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public TeltaTroCommand(string text, string name, Type ownerType, InputGestureCollection inputGestureCollection)
            : base(text, name, ownerType, inputGestureCollection)
        {
            // A window runs the overrides below when no element on the command's route handles it, for a
            // button, a menu item or the command's key gesture alike.
            CommandManager.RegisterClassCommandBinding(typeof(Window), new CommandBinding(this, (s, e) => Execute(s, e), (s, e) => e.CanExecute = CanExecute(s, e)));
        }

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the command's ability to execute may have changed.
        /// </summary>
        public new virtual event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <inheritdoc />
        public string ToolTipDescription { get; set; }

        /// <inheritdoc />
        public ToolTip ToolTip { get; set; }

        /// <inheritdoc />
        public string ToolTipText { get; set; }

        /// <inheritdoc />
        public string ToolTipDisabledText { get; set; }

        /// <inheritdoc />
        public string DisplayText { get; set; }

        /// <inheritdoc />
        public string SmallIcon { get; set; }

        /// <inheritdoc />
        public string LargeIcon { get; set; }

        /// <inheritdoc />
        public string Category { get; set; }

        /// <inheritdoc />
        public string MenuItemText { get; set; }

        /// <inheritdoc />
        public string MenuItemToggleText { get; set; }

        /// <inheritdoc />
        public bool IsChecked { get; set; }

        /// <inheritdoc />
        public virtual bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The element the command was routed to.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public virtual void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Determines whether the command can execute.
        /// </summary>
        /// <param name="sender">The element the command was routed to.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns><c>true</c> if the command can execute; otherwise, <c>false</c>.</returns>
        public virtual bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            return _enabled;
        }

        /// <summary>
        /// Asks the command's sources to query its state again.
        /// </summary>
        public virtual void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Builds the command's tooltip from its tooltip text, description and disabled text.
        /// </summary>
        public void CreateScreenTip()
        {
            var content = new StackPanel();
            content.Children.Add(new TextBlock { Text = ToolTipText, FontWeight = FontWeights.Bold });
            content.Children.Add(new TextBlock { Text = ToolTipDescription, TextWrapping = TextWrapping.Wrap, MaxWidth = 300 });
            var disabledText = new TextBlock { Text = ToolTipDisabledText, TextWrapping = TextWrapping.Wrap, MaxWidth = 300, FontStyle = FontStyles.Italic };
            content.Children.Add(disabledText);
            ToolTip = new ToolTip { Content = content };
            // The disabled text shows only while the command is disabled.
            ToolTip.Opened += (s, e) => disabledText.Visibility = Enabled || string.IsNullOrEmpty(ToolTipDisabledText) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Turns a gesture text such as "Ctrl+M" into an input gesture collection.
        /// </summary>
        /// <param name="gesture">The gesture text.</param>
        /// <returns>The gestures, or null for a blank text.</returns>
        public static InputGestureCollection GetGesture(string gesture)
        {
            if (string.IsNullOrWhiteSpace(gesture))
                return null;
            return new InputGestureCollection { (KeyGesture)new KeyGestureConverter().ConvertFromInvariantString(gesture) };
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
