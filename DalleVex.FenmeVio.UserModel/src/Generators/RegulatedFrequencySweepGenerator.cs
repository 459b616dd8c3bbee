/*
 * Adapts the stepped-frequency sweep for regulation: start, stop and step count are bound to the
 * regulation settings rather than to the sweep parameters. Iso spacing still goes to the internal
 * sweep parameters. The generator reports no output amplitude collection, no arb waveform, no
 * waveform selector and no bit-exact mode, and it leaves amplitudes off reports. Offset reads and
 * writes are forwarded unchanged to the base's Levels, and the class serves as its own
 * sweep-parameter object.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class RegulatedFrequencySweepGenerator : SteppedFrequencyGeneratorBase, IRegulatedFrequencySweepGenerator, IFrequencySweepParameters
    {
        internal RegulatedFrequencySweepGenerator(SquareGeneratorKind gen, FrequencySweepParams sweepParams, RegulationSettingsKind regulationSettings, SignalPathSetupContext setupContext)
            : base(setupContext, gen, sweepParams, ReportLabel.StartFrequency, ReportLabel.StopFrequency)
        {
            // Start and stop wrap the regulation minimum and maximum with the setup's unit
            // references; these settings are assigned only after the base constructor has
            // finished.
            StartValue = new DoubleSetting(regulationSettings.MinVal, setupContext.UnitReferences, null);
            StopValue = new DoubleSetting(regulationSettings.MaxVal, setupContext.UnitReferences, null);
            NumStepsSetting = new IntSetting(regulationSettings.NumSteps);
        }

        /// <summary>
        /// Returns null rather than a collection, so callers must handle a missing amplitude set
        /// for this generator.
        /// </summary>
        public override GeneratorChannelCollection OutputAmplitude 
        {
            get { return null;}        
        }

        protected override bool HasArbWaveform
        {
            get { return false; }
        }

        protected override bool IsWaveformSelectorActive
        {
            get { return false; }
        }

        protected override bool IsBitExact
        {
            get { return false; }
        }

        /// <summary>
        /// Returns this, since the class itself implements IFrequencySweepParameters.
        /// </summary>
        public IFrequencySweepParameters SweepParameters
        {
            get { return this; }
        }

        protected override bool IncludeAmplitudesOnReport
        {
            get { return false; }
        }

        #region IRegulatedFrequencySweepGenerator Members

        /// <summary>
        /// Each offset overload forwards to the same-named member of Levels; the string forms take
        /// or return text, or work in a named unit.
        /// </summary>
        public void SetOffsetValue(OutputChannelIndex ch, double offset)
        {
            Levels.SetOffsetValue(ch, offset);
        }

        public void SetOffsetValue(OutputChannelIndex ch, string offset)
        {
            Levels.SetOffsetValue(ch, offset);
        }

        public double GetOffsetValue(OutputChannelIndex ch, string unit)
        {
            return Levels.GetOffsetValue(ch, unit);
        }

        public double GetOffsetValue(OutputChannelIndex ch)
        {
            return Levels.GetOffsetValue(ch);
        }

        public string GetOffsetText(OutputChannelIndex ch, string unit)
        {
            return Levels.GetOffsetText(ch, unit);
        }

        public string GetOffsetText(OutputChannelIndex ch)
        {
            return Levels.GetOffsetText(ch);
        }

        public string OffsetUnit
        {
            get
            {
                return Levels.OffsetUnit;
            }
            set
            {
                Levels.OffsetUnit = value;
            }
        }

        public string[] OffsetUnitList
        {
            get
            {
                return Levels.OffsetUnitList;
            }
        }

        /// <summary>
        /// Unlike start, stop and steps, iso spacing is still read from and written to the internal
        /// sweep parameters.
        /// </summary>
        public IsoRSpacingType IsoSpacing
        {
            get
            {
                return InternalSweepParams.IsoSpacing;
            }

            set
            {
                InternalSweepParams.IsoSpacing = value;
            }
        }


        public DoubleSetting StartValue
        {
            get; private set;
        }

        public IntSetting NumStepsSetting
        {
            get; private set;
        }

        public DoubleSetting StopValue
        {
            get; set;
        }

        /// <summary>
        /// Releases the three settings whatever the disposing flag is; the null-conditional calls
        /// let a second pass skip what was already released before the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            NumStepsSetting?.Dispose();
            NumStepsSetting = null;

            StartValue?.Dispose();
            StartValue = null;

            StopValue?.Dispose();
            StopValue = null;

            base.Dispose(disposing);
        }
        #endregion
    }
}
