/*
 * Exposes a split-sine-with-file generator to the user model in two forms: a continuous one that
 * is switched on and off through a parent, and a batch one. Each form builds its helper generators
 * from the state variables of the one SquareGeneratorKind it is given. It hands those helpers out
 * through the base class's SineDual, SineVarPhase and, for the continuous form, SineBurst
 * properties. Report serialization writes the base settings first, then the split frequency
 * settings, then the split phase settings, and disposal releases the helpers before the base
 * class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using System;
using DalleVex.FenmeVio.UserModel.Settings;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    internal class SplitSineWithArbGenerator : ContinuousSineWithArbGenerator, ISplitSineWithArbGenerator
    {
        private BurstWfmGenerator burstGenerator;
        private SplitFrequencyGenerator splitFrequencyGenerator;
        private SplitPhaseGenerator splitPhaseGenerator;
        /// <summary>
        /// Kept so that Type can read the current generator type on each call.
        /// </summary>
        private readonly SquareGeneratorKind generator;

        public SplitSineWithArbGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, IGeneratorOnOff parent) : base(setup, gen, gen.GeneratorType, parent)
        {
            this.generator = gen;
            // The split frequency helper takes the second frequency, IMD split and dual sine
            // amplitude ratio state variables of gen, so SineDual exposes those values, while the
            // phase helper below takes the phase offset and its clip.
            this.splitFrequencyGenerator = new SplitFrequencyGenerator(gen.Frequency2, setup.UnitReferences, gen.ImdSplit, gen.DualSineAmplRatio, gen.OutputChannelMappings);
            this.splitPhaseGenerator = new SplitPhaseGenerator(gen.PhaseOffset, gen.PhaseOffsetClip, setup.UnitReferences, gen.OutputChannelMappings);
            this.burstGenerator = new BurstWfmGenerator(gen, setup.UnitReferences);
        }

        protected override void Dispose(bool disposing)
        {
            // Helpers are disposed and cleared only on an explicit dispose, but base.Dispose runs
            // in both cases; after disposal SineDual, SineVarPhase and SineBurst return null.
            if (disposing)
            {
                this.splitFrequencyGenerator.Dispose();
                this.splitFrequencyGenerator = null;
                this.splitPhaseGenerator.Dispose();
                this.splitPhaseGenerator = null;
                this.burstGenerator.Dispose();
                this.burstGenerator = null;
            }
            base.Dispose(disposing);
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            this.splitFrequencyGenerator.SerializeReportSettings(section);
            this.splitPhaseGenerator.SerializeReportSettings(section);
        }

        /// <summary>
        /// Marked obsolete with the error flag set to true, so any compiled use fails; SineVarPhase
        /// returns the same object.
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
        public ISplitPhaseGenerator SplitPhase { get { return splitPhaseGenerator; } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitFrequencyGenerator SplitFrequency { get { return splitFrequencyGenerator; } }

        public override ISineDualGenerator SineDual { get { return splitFrequencyGenerator; } }

        public override ISineVarPhaseGenerator SineVarPhase { get { return splitPhaseGenerator; } }

        public override ISineBurstGeneratorSettings SineBurst { get { return this.burstGenerator; } }

        /// <summary>
        /// Reads the current generator type through InvokeServices.DoInvoke and converts it with
        /// ToSplitSineWithFile, so the value follows later type changes instead of being fixed at
        /// construction.
        /// </summary>
        public SplitSineWithFileGeneratorType Type { get { return InvokeServices.DoInvoke(() => this.generator.GeneratorType.Value.ToSplitSineWithFile()); } }
    }

    /// <summary>
    /// Batch form: it builds the same split frequency and split phase helpers but no burst helper,
    /// and it does not override SineBurst.
    /// </summary>
    public class BatchSplitSineWithArbGenerator : BatchSineArbGenerator, IBatchSplitSineWithArbGenerator
    {
        public SplitFrequencyGenerator SplitFrequencyGenerator { get; private set; }
        private SplitPhaseGenerator splitPhaseGenerator;
        private readonly SquareGeneratorKind generator;

        internal BatchSplitSineWithArbGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen) : base(setup, gen, gen.GeneratorType)
        {
            this.generator = gen;
            this.SplitFrequencyGenerator = new SplitFrequencyGenerator(gen.Frequency2, setup.UnitReferences, gen.ImdSplit, gen.DualSineAmplRatio, gen.OutputChannelMappings);
            this.splitPhaseGenerator = new SplitPhaseGenerator(gen.PhaseOffset, gen.PhaseOffsetClip, setup.UnitReferences, gen.OutputChannelMappings);
            // Must follow creation of SplitFrequencyGenerator, because the batch control
            // parameters are given that helper's AmplRatioSetting for the dual sine amplitude
            // ratio.
            this.ControlParams.DualSineAmplRatio = SplitFrequencyGenerator.AmplRatioSetting;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // SplitFrequencyGenerator is a public property with a private setter, so after
                // disposal its public getter returns null.
                SplitFrequencyGenerator.Dispose();
                this.SplitFrequencyGenerator = null;
                this.splitPhaseGenerator.Dispose();
                this.splitPhaseGenerator = null;
            }
            base.Dispose(disposing);
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            SplitFrequencyGenerator.SerializeReportSettings(section);
            this.splitPhaseGenerator.SerializeReportSettings(section);
        }

        [Obsolete("This property is obsolete.", true)]
        public ISplitPhaseGenerator SplitPhase { get { return splitPhaseGenerator; } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitFrequencyGenerator SplitFrequency { get { return SplitFrequencyGenerator; } }

        public override ISineDualGenerator SineDual { get { return SplitFrequencyGenerator; } }

        public override ISineVarPhaseGenerator SineVarPhase { get { return splitPhaseGenerator; } }

        public SplitSineWithFileGeneratorType Type { get { return InvokeServices.DoInvoke(() => this.generator.GeneratorType.Value.ToSplitSineWithFile()); } }
    }
}
