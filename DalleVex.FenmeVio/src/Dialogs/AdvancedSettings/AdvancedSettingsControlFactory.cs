/*
 * Maps an advanced-settings parameter object to the WinForms control that edits it. CreateControl
 * looks up the parameter's runtime type name in a static table of creator delegates, and the
 * matching delegate casts the parameter to its concrete type and constructs the control. A null
 * parameter, or a type with no table entry, yields null, so callers must handle having no control
 * to show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs.AdvancedSettings;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    public static class AdvancedSettingsControlFactory
    {
        #region Public members
        internal static Control CreateControl(AdvancedSettingsParameters param)
        {
            if (param != null)
            {
                var name = param.GetType().Name;
                // The match is on the exact short type name, so a subclass of a registered type
                // has a different Name and falls through to null.
                if (_creators.TryGetValue(name, out var func)) return func(param);
            }
            return null;
        }
        #endregion

        #region Hooking up the factory methods
        /// <summary>
        /// Keys are nameof the concrete types, which equals Type.Name (no namespace), so the cast
        /// in each delegate succeeds for the entry that matched. A new parameter type needs both an
        /// entry here and a creator method below.
        /// </summary>
        private static Dictionary<string, Func<AdvancedSettingsParameters, Control>> _creators = new Dictionary<string, Func<AdvancedSettingsParameters, Control>>
        {
            { nameof(AdvancedMeasurementRecorderParameters), (p) => CreateRecorderControl((AdvancedMeasurementRecorderParameters) p) },
            { nameof(AdvancedMultitoneParameters), (p) => CreateMultiControl((AdvancedMultitoneParameters) p) },
            { nameof(AdvancedNoiseRecorderParameters), (p) => CreateNoiseRecorderControl((AdvancedNoiseRecorderParameters) p) },
            { nameof(AdvancedSettingsWithDelayAndAcqTimeParameters), (p) => CreateDelayAcqTimeControl((AdvancedSettingsWithDelayAndAcqTimeParameters) p) },
            { nameof(AdvancedSignalAnalyzerParameters), (p) => CreateSignalAnalyzerControl((AdvancedSignalAnalyzerParameters) p) },
        };

        private static Control CreateSignalAnalyzerControl(AdvancedSignalAnalyzerParameters param) => new SignalAnalyzerAdvancedSettingsControl(param);
        private static Control CreateDelayAcqTimeControl(AdvancedSettingsWithDelayAndAcqTimeParameters param) => new DelayAndAcqTimeAdvancedSettingsControl(param);
        private static Control CreateNoiseRecorderControl(AdvancedNoiseRecorderParameters param) => new NoiseRecorderAdvancedSettingsControl(param);
        private static Control CreateRecorderControl(AdvancedMeasurementRecorderParameters param) => new MeasurementRecorderAdvancedSettingsControl(param);
        private static Control CreateMultiControl(AdvancedMultitoneParameters param) => new MultitoneAdvancedSettingsControl(param);
        #endregion
    }
}
