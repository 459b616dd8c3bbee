/*
 * Abstract base for one checkable entry of a flag-style enum. Subclasses supply the name, the
 * checked state and disposal, while the base raises PropertyChanged and defaults the property name
 * to the calling member.
 */
namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public abstract class CheckableFlaggedEnumSettingBase : INotifyPropertyChanged, IDisposable
    {
        public abstract string Name { get; }

        public abstract bool IsEnabled { get; set; }

        public abstract void Dispose();

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
