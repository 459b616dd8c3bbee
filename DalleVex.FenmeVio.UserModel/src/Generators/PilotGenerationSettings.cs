/*
 * Wraps the pilot-tone generator state in user-facing settings objects that all share the setup
 * context's unit references, and forwards changes of the pilot's active flag as property-change
 * notifications. The constructor builds every setting from the PilotToneGenerationKind it is
 * given, and the public interface-typed properties hand out those same instances. Dispose
 * unsubscribes from the active flag, then disposes and clears each setting, once only.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class PilotGenerationSettings : UserModelSettingsContainer, INotifyPropertyChanged
    {
        private bool _disposed;

        /// <summary>
        /// Held so the handler attached in the constructor can be detached again in Dispose.
        /// </summary>
        private IBoolKind_ReadOnly _active;

        public PilotToneGeneratorChannelCollection LevelSettings { get; private set; }

        public DoubleSetting FrequencySetting { get; private set; }

        public DoubleSetting DurationSetting { get; private set; }

        public DoubleSetting SilenceIntervalSetting { get; private set; }

        public BoolSetting IsExpandedSetting { get; private set; }

        public PilotGenerationSettings(SignalPathSetupContext setupContext, IIntKind_ReadWrite channelCount, IBoolKind_ReadWrite forceClip, PilotToneGenerationKind pilot, IBoolKind_ReadWrite trackFirst, IEnumKind_ReadWrite<EQType> eqType)
        {
            _active = pilot.Active;
            // The state variable's event holds a reference back to this object until Dispose
            // removes the handler.
            _active.ValueChanged += OnActiveChanged;
            ICustomKind_ReadOnly<ReferencedValues> unitReferences = setupContext.UnitReferences;
            // The whole channel collection takes its display unit from the first entry of
            // pilot.Amplitude.
            LevelSettings = new PilotToneGeneratorChannelCollection(trackFirst, channelCount, forceClip, pilot.Amplitude, pilot.Amplitude[0].DisplayUnit, unitReferences, eqType);
            FrequencySetting = new DoubleSetting(pilot.Frequency, unitReferences);
            // IncrementAmount sets the step size used when the duration is stepped up or down.
            DurationSetting = new DoubleSetting(pilot.Duration, unitReferences) { IncrementAmount = 0.1 };
            SilenceIntervalSetting = new DoubleSetting(pilot.PostSilenceDuration, unitReferences) { IncrementAmount = 0.1 };
            IsExpandedSetting = new BoolSetting(pilot.IsExpanded);
        }

        /// <summary>
        /// Reads the state variable on each access rather than caching it, so it always matches the
        /// value that raised the last notification.
        /// </summary>
        public bool Active => _active.Value;

        public IDoubleSetting Frequency => FrequencySetting;

        public IGeneratorChannelLevels Levels => LevelSettings;

        public IDoubleSetting Duration => DurationSetting;

        public IDoubleSetting SilenceInterval => SilenceIntervalSetting;

        /// <summary>
        /// Forwards straight to IsExpandedSetting, so the expanded flag is kept in
        /// pilot.IsExpanded.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return IsExpandedSetting.Value;
            }
            set
            {
                IsExpandedSetting.Value = value;
            }
        }

        private void OnActiveChanged(object sender, EventArgs e)
        {
            // The name is passed explicitly because CallerMemberName would otherwise supply
            // "OnActiveChanged".
            OnPropertyChanged("Active");
        }

        protected override void Dispose(bool disposing)
        {
            // Repeat calls do nothing; when disposing is false, only the flag is set and no owned
            // objects are touched.
            if (!_disposed)
            {
                if (disposing)
                {
                    // The handler is removed before the field is cleared, because afterwards there
                    // is no reference left to unsubscribe through.
                    _active.ValueChanged -= OnActiveChanged;
                    _active = null;

                    LevelSettings?.Dispose();
                    LevelSettings = null;

                    FrequencySetting?.Dispose();
                    FrequencySetting = null;

                    DurationSetting?.Dispose();
                    DurationSetting = null;

                    SilenceIntervalSetting?.Dispose();
                    SilenceIntervalSetting = null;

                    IsExpandedSetting?.Dispose();
                    IsExpandedSetting = null;
                }
                _disposed = true;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
