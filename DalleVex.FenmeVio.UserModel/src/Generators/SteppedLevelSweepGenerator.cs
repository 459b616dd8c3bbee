using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// The generator of the stepped level sweeps (stepped and bandpass level sweep): a split sine
    /// at the generator's frequency whose level is stepped from the start to the stop level of the
    /// sweep parameters, or noise of a chosen shape. The sweep reports its start and stop levels in
    /// place of the channel amplitudes; LevelWasClipped tells whether a level of the last sweep was
    /// held to what the output can give.
    /// </summary>
    public class SteppedLevelSweepGenerator : BatchSplitSineGenerator, ISteppedLevelSweepGenerator, IInternalSweepGenerator
    {
        private LevelSweepParameters _sweepParameters;
        private EnumSetting<NoiseShape> _noiseShapeSetting;

        internal SteppedLevelSweepGenerator(SquareGeneratorKind gen, LevelSweepParams sweepParams, SignalPathSetupContext setup, BoolKind levelWasClipped)
            : base(setup, gen)
        {
            LevelWasClipped = levelWasClipped;
            // The levels are edited against the generator's frequency, read each time its unit is needed.
            _sweepParameters = new LevelSweepParameters(sweepParams, setup.UnitReferences, () => FrequencyUnit);
            _noiseShapeSetting = new EnumSetting<NoiseShape>(gen.NoiseShape);
            AddSettingToReport(ReportLabel.NoiseShape, _noiseShapeSetting);
        }

        /// <summary>Whether a level of the last sweep was held to what the output can give.</summary>
        public IScalarKind LevelWasClipped { get; private set; }

        /// <summary>The start and stop levels stand in the report in place of the amplitudes.</summary>
        protected override bool IncludeAmplitudesOnReport => false;

        public IDoubleSetting AmplitudeStart => _sweepParameters.StartSetting;

        public IDoubleSetting AmplitudeStop => _sweepParameters.StopSetting;

        public IDoubleSetting Offset => OffsetCh1;

        public ISweepParameters SweepParameters => _sweepParameters;

        public BasicSweepParameters InternalSweepParams => _sweepParameters;

        public override IEnumSetting<NoiseShape> NoiseShapeSetting => _noiseShapeSetting;

        public NoiseShape NoiseShape
        {
            get { return _noiseShapeSetting.Value; }
            set { _noiseShapeSetting.Value = value; }
        }

        public IReferencedValues UnitReferences => SetupContext.UnitReferences.Value;

        public double[] SweepPoints
        {
            get { return _sweepParameters.SweepPoints; }
            set { _sweepParameters.SweepPoints = value; }
        }

        public Unit FromToBaseUnit => _sweepParameters.SweepParams.From.Unit;

        public Unit FromToDisplayUnit
        {
            get { return _sweepParameters.SweepParams.FromToDisplayUnit.Value; }
            set { _sweepParameters.SweepParams.FromToDisplayUnit.Value = value; }
        }

        public Unit FixedAxisUnit => FrequencyUnit;

        public double DefaultFrom => _sweepParameters.SweepParams.defaultFrom;

        public double DefaultTo => _sweepParameters.SweepParams.defaultTo;

        public int NumberOfPoints => InvokeServices.DoInvoke(() => _sweepParameters.NumberOfPoints);

        public SweepStepType StepType
        {
            get { return _sweepParameters.StepType; }
            set { _sweepParameters.StepType = value; }
        }

        public HelpContextId HelpId => _sweepParameters.HelpId;

        public string SourceName => _sweepParameters.SourceName;

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            _sweepParameters.SerializeReportSettings(section);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _sweepParameters != null)
            {
                _sweepParameters.Dispose();
                _sweepParameters = null;
                _noiseShapeSetting.Dispose();
                _noiseShapeSetting = null;
                LevelWasClipped = null;
            }
            base.Dispose(disposing);
        }
    }
}
