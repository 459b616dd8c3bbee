/*
 * Wraps an AVRCP settings kind in three setting objects (enabled flag, version, and absolute
 * volume bounded to 0 to 127), each built from the kind's current value and its setter delegate.
 * The plain properties read and write through those objects, and Dispose releases and clears all
 * three.
 */
namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    using System;
    using System.ComponentModel;

    using DalleVex.API;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using DalleVex.Om.Statebase.Statevars.Concrete;

    public abstract class BluetoothAvrcpSettings : MarshalByRefObject, IBluetoothAvrcpSettingsBase, IDisposable
    {
        /// <summary>
        /// The kind the wrappers were built from, kept for subclasses; this class only reads it in
        /// the constructor.
        /// </summary>
        protected readonly BluetoothAvrcpSettingsKind Settings;

        protected BluetoothAvrcpSettings(BluetoothAvrcpSettingsKind settings)
        {
            this.Settings = settings;
            this.EnabledSetting = new BoolSetting(settings.Enabled, settings.SetEnabled);
            this.AbsVolSetting = new AbsVolIntSetting(settings.AbsoluteVolume, settings.SetAbsoluteVolume, 0, 127);
            this.VersionSetting = new EnumSetting<BluetoothAvrcpVersion>(settings.Version, settings.SetVersion);
        }

        public BoolSetting EnabledSetting { get; private set; }

        public EnumSetting<BluetoothAvrcpVersion> VersionSetting { get; private set; }

        public MinMaxIntSetting AbsVolSetting { get; private set; }

        /// <summary>
        /// Attaches to the enabled and version settings only, so absolute volume changes never
        /// reach the handler.
        /// </summary>
        public void AddBeforeValueChangedHandler(CancelEventHandler handler)
        {
            this.EnabledSetting.BeforeValueChanged += handler;
            this.VersionSetting.BeforeValueChanged += handler;
        }


        /// <summary>
        /// Detaches from the same two settings that AddBeforeValueChangedHandler attaches to.
        /// </summary>
        public void RemoveBeforeValueChangedHandler(CancelEventHandler handler)
        {
            this.EnabledSetting.BeforeValueChanged -= handler;
            this.VersionSetting.BeforeValueChanged -= handler;
        }

        public bool Enabled
        {
            get => this.EnabledSetting.Value;
            set => this.EnabledSetting.Value = value;
        }

        public BluetoothAvrcpVersion Version
        {
            get => this.VersionSetting.Value;
            set => this.VersionSetting.Value = value;
        }

        public int AbsoluteVolume
        {
            get => this.AbsVolSetting.Value;
            set => this.AbsVolSetting.Value = value;
        }

        /// <summary>
        /// Absolute volume setting that is active only while an external condition also holds, and
        /// that shows a not-applicable text instead of a number while inactive.
        /// </summary>
        private class AbsVolIntSetting : MinMaxIntSetting
        {
            public AbsVolIntSetting(IIntKind_ReadOnly sv, Action<int> setValue, int min, int max) : base(sv, setValue, min, max)
            {
            }

            public override bool Active => base.Active && this.IsActiveByExternalCondition;

            public override string Text
            {
                get
                {
                    if (!this.Active)
                    {
                        return ResourceService.ToResourceString(ResourceString.NotApplicable);
                    }

                    return base.Text;
                }

                set
                {
                    // Writing back the not-applicable text is dropped, so it never reaches
                    // base.Text; the comparison ignores case and culture, and any other text is
                    // passed on.
                    if (string.Compare(value, ResourceService.ToResourceString(ResourceString.NotApplicable), StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        base.Text = value;
                    }
                }
            }

            protected override void OnActiveChanged(object sender, EventArgs eventArgs)
            {
                base.OnActiveChanged(sender, eventArgs);
                // Text depends on Active, so a change in activity must also announce Text, or a
                // bound view keeps showing the old number or placeholder.
                this.OnPropertyChanged(nameof(this.Text));
            }
        }

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each wrapper is disposed before its property is set to null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.EnabledSetting.Dispose(); this.EnabledSetting = null;
            this.VersionSetting.Dispose(); this.VersionSetting = null;
            this.AbsVolSetting.Dispose(); this.AbsVolSetting = null;
        }

        #endregion
    }
}
