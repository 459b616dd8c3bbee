/*
 * Defines an abstract color palette: each subclass must supply a name plus colors for gradients,
 * text, backgrounds and headers. The base class only raises change notifications, so a subclass
 * whose colors can change calls OnPropertyChanged itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace DalleVex.Components.Themes
{
    public abstract class UiThemeBase : INotifyPropertyChanged
    {
        public abstract string Name { get; }
        public abstract Color GradientStartColor { get; }
        public abstract Color GradientEndColor { get; }
        public abstract Color CheckedGradientStartColor { get; }
        public abstract Color CheckedGradientEndColor { get; }
        public abstract Color SelectedGradientStartColor { get; }
        public abstract Color SelectedGradientEndColor { get; }
        public abstract Color TextColor { get; }
        public abstract Color BackColor { get; }
        public abstract Color ControlBackColor { get; }
        public abstract Color HeaderBackColor { get; }
        public abstract Color HeaderForeColor { get; }
        public abstract Color HeaderSelectedColor { get; }
        public abstract Color SubHeaderBackColor { get; }
        public abstract Color SubHeaderForeColor { get; }
        public abstract Color SubHeaderSelectedColor { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name, so a property can call
        /// OnPropertyChanged() without passing its name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // Nothing is raised when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
