/*
 * Exposes a signal path setup generator for binding and keeps IsAmplClipped current by relaying
 * the generator's IsAmplClippedChanged event as PropertyChanged. Level and offset come from
 * channel 1 only. The split frequency and split phase settings are exposed as whole objects.
 * Dispose unsubscribes and clears the generator reference.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's generator panel: frequency, level and offset of the first
    /// channel, the split frequency and phase, auto on, and whether the level clips.
    /// </summary>
    public class SignalPathSetupGeneratorUiModel : DisposableNotifiableBase
    {
        private SignalPathSetupGenerator _generator;

        public SignalPathSetupGeneratorUiModel(SignalPathSetupGenerator generator)
        {
            _generator = generator;
            _generator.IsAmplClippedChanged += OnIsAmplClippedChanged;
        }

        /// <summary>
        /// Null after Dispose; the other properties read through _generator and can no longer be
        /// read then.
        /// </summary>
        public SignalPathSetupGenerator Generator => _generator;

        public IDoubleSetting Frequency => _generator.Frequency;

        public IIncrementDoubleSetting LevelSetting => _generator.AmplCh1;

        public IDoubleSetting OffsetSetting => _generator.OffsetCh1;

        public SplitFrequencyGenerator SplitFrequencySettings => _generator.SplitFrequencySettings;

        public SplitPhaseGenerator SplitPhaseSettings => _generator.SplitPhaseSettings;

        public BoolSetting AutoOnSetting => _generator.AutoOnSetting;

        /// <summary>
        /// Read anew from the generator on each access. The UI learns of changes only through the
        /// PropertyChanged that OnIsAmplClippedChanged raises.
        /// </summary>
        public bool IsAmplClipped => _generator.IsAmplClipped;

        private void OnIsAmplClippedChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsAmplClipped));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check makes a repeated Dispose do nothing.
            if (disposing && _generator != null)
            {
                _generator.IsAmplClippedChanged -= OnIsAmplClippedChanged;
                _generator = null;
            }
        }
    }
}
