using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// The stimulus of a transfer function (measurement or bench mode): white or pink noise, or a
    /// waveform file, played at the analog output sample rate of its own. Switching it on or off
    /// goes through its owner.
    /// </summary>
    public class TransferFunctionGeneratorSettings : ContinuousSineWithArbGenerator, ITransferFunctionGenerator
    {
        private readonly TransferFunctionGeneratorKind _generator;
        private EnumSetting<NoiseShape> _noiseShapeSetting;

        internal TransferFunctionGeneratorSettings(SignalPathSetupContext setup, TransferFunctionGeneratorKind gen, IGeneratorOnOff parent)
            : base(setup, gen, gen.GeneratorType, parent)
        {
            _generator = gen;
            // Only the shapes the API's TransferFunctionNoiseShape names (white, pink).
            _noiseShapeSetting = new EnumSetting<NoiseShape>(gen.NoiseShape, shape => shape == API.NoiseShape.White || shape == API.NoiseShape.Pink);
            AddSettingToReport(ReportLabel.NoiseShape, _noiseShapeSetting);
            AnalogOutputSampleRateSetting = new DoubleSetting(gen.AnalogOutputSampleRate, setup.UnitReferences);
            AddSettingToReport(ReportLabel.GeneratorSampleRate, AnalogOutputSampleRateSetting);
        }

        public override IEnumSetting<NoiseShape> NoiseShapeSetting => _noiseShapeSetting;

        public DoubleSetting AnalogOutputSampleRateSetting { get; private set; }

        /// <summary>Noise or a waveform file.</summary>
        public TransferFunctionWaveformType WaveformType
        {
            get => InvokeServices.DoInvoke(() => _generator.GeneratorType.Value == SquarewaveGeneratorType.File ? TransferFunctionWaveformType.File : TransferFunctionWaveformType.Noise);
            set => InvokeServices.DoInvoke(() => _generator.GeneratorType.Value = value == TransferFunctionWaveformType.File ? SquarewaveGeneratorType.File : SquarewaveGeneratorType.Noise);
        }

        /// <summary>White and pink stand at the same values in both enums.</summary>
        public TransferFunctionNoiseShape NoiseShape
        {
            get => (TransferFunctionNoiseShape)_noiseShapeSetting.Value;
            set => _noiseShapeSetting.Value = (NoiseShape)value;
        }

        public double AnalogOutputSampleRate
        {
            get => AnalogOutputSampleRateSetting.Value;
            set => AnalogOutputSampleRateSetting.Value = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _noiseShapeSetting != null)
            {
                _noiseShapeSetting.Dispose();
                _noiseShapeSetting = null;
                AnalogOutputSampleRateSetting.Dispose();
                AnalogOutputSampleRateSetting = null;
            }
            base.Dispose(disposing);
        }
    }
}
