/*
 * Presents a stepped dim sweep generator to the user model. It offers a dim waveform choice,
 * read-only sine and square frequencies taken from the dim generator state, an analog auto range
 * flag, and level sweep parameters that supply start, stop, step type and the point list. The
 * report lists the waveform and the two frequencies, leaves out output amplitudes, and writes the
 * sweep parameters after the base settings. Most sweep properties pass straight to the one
 * LevelSweepParameters object built in the constructor.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class SteppedDimSweepGenerator : BaseGenerator, ISteppedDimSweepGenerator, ISweepPoints
    {
        private SteppedDimSweepContext context;
        public EnumSetting<DimWaveform> DimWaveformSetting { get; private set; }
        public DoubleReadOnlySetting SineFreqSetting { get; private set; }
        public DoubleReadOnlySetting SquareFreqSetting { get; private set; }
        public BoolSetting AnalogAutoRangeSetting { get; private set; }

        private DimGeneratorKind dimGenerator;
        private LevelSweepParameters _sweepParameters;

        internal SteppedDimSweepGenerator(SteppedDimSweepContext context) : base(context.SetupContext, context.Generator, null)
        {
            this.context = context;
            dimGenerator = context.Generator;;
            DimWaveformSetting = new EnumSetting<DimWaveform>(context.Generator.SelectedDimWaveform);
            AddSettingToReport(ReportLabel.DimWaveform, DimWaveformSetting);
            SquareFreqSetting = new DoubleReadOnlySetting(context.Generator.SquareFrequency, context.SetupContext.UnitReferences);
            // Each insertion names the label added just before it as the anchor, so these calls
            // keep this order: dim waveform, then the square frequency under
            // ReportLabel.ExternalClock, then the sine frequency under
            // ReportLabel.ExternalClockFreq.
            ReportSerializer.InsertSettingAfter(ReportLabel.ExternalClock, SquareFreqSetting, ReportLabel.DimWaveform, false);
            SineFreqSetting = new DoubleReadOnlySetting(context.Generator.SineFrequency, context.SetupContext.UnitReferences);
            ReportSerializer.InsertSettingAfter(ReportLabel.ExternalClockFreq, SineFreqSetting, ReportLabel.ExternalClock, false);
            var unitReferences = SetupContext.UnitReferences;
            // GetFrequencyUnit is passed as a delegate, so each call to it reads the sine
            // frequency's current display unit instead of a unit captured here.
            _sweepParameters = new LevelSweepParameters(context.Settings.SweepParams, unitReferences, GetFrequencyUnit);
            AnalogAutoRangeSetting = new BoolSetting(context.SetupContext.AnalogRangesSetting.AutoRange);
        }
        /// <summary>
        /// No per-channel amplitudes are reported or exposed; the level comes from the sweep,
        /// through AmplitudeStart and AmplitudeStop.
        /// </summary>
        protected override bool IncludeAmplitudesOnReport => false;
        public override GeneratorChannelCollection OutputAmplitude => null;

        private Unit GetFrequencyUnit() => dimGenerator.SineFrequency.DisplayUnit.Value;

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            this.InternalSweepParams.SerializeReportSettings(section);
        }

        public IDoubleSetting AmplitudeStart { get { return _sweepParameters.StartSetting; } }

        public IDoubleSetting AmplitudeStop { get { return _sweepParameters.StopSetting; } }

        /// <summary>
        /// SweepParameters and InternalSweepParams return the same object under two types.
        /// </summary>
        public ISweepParameters SweepParameters { get { return _sweepParameters; } }

        public BasicSweepParameters InternalSweepParams { get { return _sweepParameters; } }

        public double[] SweepPoints { get { return InternalSweepParams.SweepPoints; } set { InternalSweepParams.SweepPoints = value; } }

        public Unit FromToBaseUnit { get { return InternalSweepParams.SweepParams.From.Unit; } }

        public Unit FromToDisplayUnit { get { return InternalSweepParams.SweepParams.FromToDisplayUnit.Value; } set { InternalSweepParams.SweepParams.FromToDisplayUnit.Value = value; } }

        /// <summary>
        /// The fixed axis uses the sine frequency's base unit, while GetFrequencyUnit gives its
        /// display unit.
        /// </summary>
        public Unit FixedAxisUnit { get { return dimGenerator.SineFrequency.Unit; } }

        public double DefaultFrom => InternalSweepParams.SweepParams.defaultFrom;

        public double DefaultTo => InternalSweepParams.SweepParams.defaultTo;

        /// <summary>
        /// Both get and set go through InvokeServices.DoInvoke, unlike the other sweep pass-through
        /// properties.
        /// </summary>
        public int NumberOfPoints { get { return InvokeServices.DoInvoke(() => InternalSweepParams.NumberOfPoints); } set { InvokeServices.DoInvoke(() => InternalSweepParams.NumberOfPoints = value); } }

        public IReferencedValues UnitReferences { get { return SetupContext.UnitReferences.Value; } } 

        public SweepStepType StepType { get { return InternalSweepParams.StepType; } set { InternalSweepParams.StepType = value; } }

        public HelpContextId HelpId { get { return HelpContextId.EditSteppedLevelSweepPoints; } }

        public string SourceName { get { return Properties.UserModelResources.ColumnHeader_Level; } }

        /// <summary>
        /// Read from the dim generator state on each call, the same state variables the read-only
        /// frequency settings wrap.
        /// </summary>
        public double SineFrequency { get { return InvokeServices.DoInvoke(() => context.Generator.SineFrequency.Value); } }
        public double SquareFrequency { get { return InvokeServices.DoInvoke(() => context.Generator.SquareFrequency.Value); } }
        public DimWaveform Waveform { get { return this.DimWaveformSetting.Value; } set { this.DimWaveformSetting.Value = value; } }

        /// <summary>
        /// Releases the owned settings and sweep parameters, then drops the context and dim
        /// generator references before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.SquareFreqSetting?.Dispose();
            this.SquareFreqSetting = null;
            this.SineFreqSetting?.Dispose();
            this.SineFreqSetting = null;
            _sweepParameters.Dispose();
            _sweepParameters = null;
            DimWaveformSetting.Dispose();
            DimWaveformSetting = null;
            AnalogAutoRangeSetting?.Dispose();
            AnalogAutoRangeSetting = null;
            context = null;
            dimGenerator = null;
            base.Dispose(disposing);
        }

        protected override bool IsBitExact => false;
    }
}
