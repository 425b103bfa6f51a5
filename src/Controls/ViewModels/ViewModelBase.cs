using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// An abstract base class for all view models.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When called from inside a property with no argument, the caller's name is filled in.
        /// Explicit names must match the property name exactly, or the binding does not update.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
