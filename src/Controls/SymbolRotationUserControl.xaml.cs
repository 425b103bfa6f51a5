using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Event arguments for rotation angle event.
    /// </summary>
    public class RotationAngleEventArgs : EventArgs
    {
        public uint ChangedMixedProperty { get; set; }

        public RotationAngleEventArgs(uint mixedProperties) 
        {
            ChangedMixedProperty = mixedProperties;
        }
    }

    /// <summary>
    /// Interaction logic for SymbolRotationUserControl.xaml
    /// </summary>
    public partial class SymbolRotationUserControl
    {
        /// <summary>
        /// Flag passed in RotationAngleEventArgs for key presses in the rotation box.
        /// </summary>
        public static readonly UInt32 TN_SYMBOL_ANGLE = 0x01000000;

        /// <summary>
        /// Gets or sets the rotation angle property.
        /// </summary>
        public static readonly DependencyProperty RotationAngleProperty = 
                    DependencyProperty.Register("RotationAngle", typeof(string), 
                    typeof(SymbolRotationUserControl), new FrameworkPropertyMetadata("0", RotationAngleChanged));

        /// <summary>
        ///  Triggered when the symbol rotation angle changed.
        /// </summary>
        public static event EventHandler RotationAngleChangedEvent;


        /// <summary>
        /// Constructor
        /// </summary>
        public SymbolRotationUserControl()
        {
            this.InitializeComponent();
            // The TextBox binds to RotationAngle through its panel's DataContext; the control keeps
            // the DataContext the host passes down, so the host's RotationAngle binding reaches it.
            SpSymbolRoation.DataContext = this;
        }

        /// <summary>
        /// Gets or sets the Rotation Angle property.
        /// </summary>
        public string RotationAngle
        {
            get { return (string)GetValue(RotationAngleProperty); }
            set { SetValue(RotationAngleProperty, value); }
        }

        /// <summary>
        /// Handles the key press event.
        /// </summary>
        private void OnPreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown runs before the key edits the text, so handlers still see the
            // previous RotationAngle. It fires for every key, including keys that change nothing.
            this.ExecuteRotationChangedEvent(TN_SYMBOL_ANGLE);
        }

        /// <summary>
        /// Handles the text change events and verifies that a numeric value has been entered.
        /// </summary>
        private void Rotation_TextChanged(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box != null)
            {
                string newAngle = box.Text.Trim();
                // value can be empty but not null
                if (newAngle.Length == 0)
                {
                    // Assigning Text re-enters this handler, which stores "0". This call then
                    // fails to parse the empty string and writes RotationAngle, also "0", back
                    // into the box.
                    box.Text = "0";
                }
                double parsedAngle;
                // NumberStyles.Any with the current culture also accepts exponents, group
                // separators and currency symbols. The trimmed text is stored, not the parsed
                // number, so "1e2" stays "1e2".
                if (Double.TryParse(newAngle, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out parsedAngle))
                {
                    RotationAngle = newAngle;
                }
                else
                {
                    // Rejected input reverts to the last accepted text.
                    box.Text = RotationAngle;
                }
            }
        }

        /// <summary>
        /// Executer for RotationAngleChangedEvent
        /// </summary>
        public void ExecuteRotationChangedEvent(UInt32 prop)
        {
            EventHandler handler = RotationAngleChangedEvent;
            if (handler != null)
            {
                // An empty angle raises nothing. Like the pattern event, this one is static and
                // shared by all instances.
                if (String.IsNullOrEmpty(RotationAngle))
                {
                    return;
                }
                if (prop != 0) 
                {
                    handler(this, new RotationAngleEventArgs(prop));
                }
                else
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        private static void RotationAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var src = d as SymbolRotationUserControl;
            if (src != null)
            {
                // Each accepted edit changes RotationAngle through the binding. One keystroke
                // therefore usually raises the event twice: with TN_SYMBOL_ANGLE on key down, and
                // with EventArgs.Empty here.
                src.ExecuteRotationChangedEvent(0);
            }
        }
    }
}
