/*
 * An IMD generator whose sweep steps the amplitude rather than a frequency. It extends
 * ImdMeasurementGenerator and holds one LevelSweepParameters object, built from the supplied sweep
 * params and the setup's unit references. The start and stop settings, sweep points, step type,
 * point count and display unit all forward to that object. Report output writes the base
 * generator's settings first and then the sweep settings.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class IMDSteppedLevelGenerator : ImdMeasurementGenerator, IIMDSteppedLevelGenerator, ISweepPoints
    {
        private LevelSweepParameters _sweepParameters;
        internal IMDSteppedLevelGenerator(SquareGeneratorKind gen, IEnumKind_ReadOnly<IMDType> imdType, IGeneratorOnOff onOff, SignalPathSetupContext setupContext, LevelSweepParams sweepParams)
            : base(gen, imdType, onOff, setupContext)
        {
            var unitReferences = SetupContext.UnitReferences;
            // The lambda reads FrequencyUnit each time it is called, so the sweep parameters see
            // the generator's current frequency unit rather than the one in effect at
            // construction.
            _sweepParameters = new LevelSweepParameters(sweepParams, unitReferences, () => FrequencyUnit);
        }

        protected override bool IsWaveformSelectorActive => false;

        protected override bool IncludeAmplitudesOnReport => false;

        public IReferencedValues UnitReferences => SetupContext.UnitReferences.Value;
        public IDoubleSetting AmplitudeStart => _sweepParameters.StartSetting;
        public IDoubleSetting AmplitudeStop => _sweepParameters.StopSetting;
        public ISweepParameters SweepParameters => _sweepParameters;
        public BasicSweepParameters InternalSweepParams => _sweepParameters;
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
        public double DefaultFrom => _sweepParameters.SweepParams.defaultFrom;
        public double DefaultTo => _sweepParameters.SweepParams.defaultTo;
        public SweepStepType StepType
        {
            get { return _sweepParameters.StepType; }
            set { _sweepParameters.StepType = value; }
        }

        /// <summary>
        /// Unlike the other forwarding members here, both accessors of the point count run through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public int NumberOfPoints
        {
            get { return InvokeServices.DoInvoke(() => _sweepParameters.NumberOfPoints); }
            set { InvokeServices.DoInvoke(() => _sweepParameters.NumberOfPoints = value); }
        }

        public string SourceName => UserModelResources.ColumnHeader_Level;

        public Unit FixedAxisUnit => FrequencyUnit;
        public HelpContextId HelpId => HelpContextId.EditSteppedLevelSweepPoints;

        /// <summary>
        /// The base settings are written before the sweep settings, so the sweep rows follow the
        /// generator rows in the section.
        /// </summary>
        public override void SerializeReportSettings(Reports.ReportSection section)
        {
            base.SerializeReportSettings(section);
            _sweepParameters.SerializeReportSettings(section);
        }

        /// <summary>
        /// Releases the sweep parameters and clears the field before the base generator is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _sweepParameters.Dispose();
            _sweepParameters = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps the current IMD type to its amplitude-ratio setting. SMPTE/DIN gets the SMPTE ratio
        /// and modulation distortion gets the mod ratio. Both DFD types have no ratio and return
        /// null, and any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public ISetting GetRatioSetting()
        {
            switch (ImdTypeSetting.Value)
            {
                case IMDType.SmpteDin:
                    return SmpteRatioSetting;
                case IMDType.DinDfd:
                case IMDType.CcifDfd:
                    return null;
                case IMDType.ModulationDistortion:
                    return ModRatioSetting;
                default:
                    throw new ArgumentOutOfRangeException("imdType");
            }
        }

        /// <summary>
        /// Channel 0 gets the first frequency label; every other channel number, negative ones
        /// included, gets the second.
        /// </summary>
        public string GetFrequencyLabel(int ch) => ch == 0 ? Frequency1Label : Frequency2Label;
    }
}
