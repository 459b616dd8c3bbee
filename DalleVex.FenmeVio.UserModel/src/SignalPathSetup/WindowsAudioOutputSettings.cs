using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Output side: up to 16 mapped channels, default channel names "Output1", "Output2", …, plus
    /// scaling and dither settings.
    /// </summary>
    public class WindowsAudioOutputSettings : WindowsAudioConnectorBaseSettings, IWindowsAudioOutputSettings
    {
        private SignalPathSetupContext _setup;

        public const int MaxNumChannels = 16;

        public WindowsAudioOutputSettings(SignalPathSetupContext context, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        : base(context.WindowsAudioOutput, MaxNumChannels, "WindowsAudioOutput", unitReferences)
        {
            _setup = context;
            // The statevars passed to the base must be a WindowsAudioOutputKind, or this cast
            // throws.
            var statevars = (WindowsAudioOutputKind)_statevars;
            OutputScalingSetting = new EnumSetting<WindowsAudioScalingMode>(statevars.OutputScalingMode);
            // Uses the context's own unit references rather than the unitReferences argument.
            OutputScalingFactorSetting = new DoubleSetting(statevars.AnalogOutputScalingFactor, ((MeasurementContextKind)context).UnitReferences);
            DitherSetting = new BoolSetting(statevars.IsDitherEnabled);
        }

        internal override void SerializeReportSettings(DalleVex.FenmeVio.UserModel.Reports.ReportSection section)
        {
            base.SerializeReportSettings(section);
            // The manual scaling factor is reported only in SPL mode.
            if (OutputScalingSetting.Value == WindowsAudioScalingMode.SPL)
            {
                var outputScalingFormatted = DalleVex.Core.UnitServices.GetString(DalleVex.Core.ReferencedValues.Empty, OutputScalingFactorSetting.Value, OutputScalingFactorSetting.Unit, OutputScalingFactorSetting.Unit);
                section.AddSetting(DalleVex.FenmeVio.Reports.ReportLabel.AudioInputOutputScaling, outputScalingFormatted);
            }

            if (_setup.AcousticOutputs.Value)
            {
                // External scaling comes from the analog output voltage ratio, formatted in dB,
                // and is reported only when acoustic outputs are enabled.
                var externalScaling = DalleVex.Core.UnitServices.GetString(DalleVex.Core.ReferencedValues.Empty, _setup.References.AnalogOutput.VoltageRatio.Value, DalleVex.Core.Unit.Unitless, DalleVex.Core.Unit.dB);
                section.AddSetting(DalleVex.FenmeVio.Reports.ReportLabel.ExternalOutputScaling, externalScaling);
            }
        }
        /// If set to SPL, indicates whether to use the microphone or manual voltage to microphone or manual sensitivity to determine the audio output scaling factor.
        public EnumSetting<WindowsAudioScalingMode> OutputScalingSetting { get; private set; }

        /// The scaling factor for the analog+ output when the mode is SPL is manual.
        public DoubleSetting OutputScalingFactorSetting { get; private set; }

        /// If set to SPL, indicates whether to use the microphone or manual voltage to microphone or manual sensitivity to determine the audio output scaling factor.
        public WindowsAudioScalingMode OutputScalingMode { get => OutputScalingSetting.Value; set => OutputScalingSetting.Value = value; }

        /// The scaling factor for the analog+ output when the mode is SPL is manual.
        public IDoubleSetting AnalogOutputScalingFactor => OutputScalingFactorSetting;

        public BoolSetting DitherSetting { get; private set; }

        public bool Dither { get => DitherSetting.Value; set => DitherSetting.Value = value; }

        protected override string DefaultChannelName => "Output";

        protected override void Dispose(bool disposing)
        {
            // The base releases device subscriptions and channels first; the settings created in
            // the constructor are disposed here afterwards.
            base.Dispose(disposing);
            if (disposing)
            {
                _setup = null;
                OutputScalingSetting?.Dispose();
                OutputScalingSetting = null;
                OutputScalingFactorSetting?.Dispose();
                OutputScalingFactorSetting = null;
                DitherSetting?.Dispose();
                DitherSetting = null;
            }
        }
    }
}
