/*
 * Presents a split-sine generator as one object built from three helpers: a split-frequency part,
 * a split-phase part and a burst-waveform part. The constructor creates each helper from values on
 * the same generator state and from the setup's unit references. The public sine accessors hand
 * out those helpers directly. Report serialization chains the base settings with the two split
 * helpers, and Dispose releases all three helpers before the base.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class BatchSplitSineGenerator : BaseSineGenerator, IBatchSplitSineGenerator
    {
        private SplitFrequencyGenerator splitFrequencyGenerator;
        private SplitPhaseGenerator splitPhaseGenerator;
        /// <summary>
        /// Kept so Type can read the generator type after construction; the same object is also
        /// passed to the base constructor.
        /// </summary>
        private readonly SquareGeneratorKind generator;
        private BurstWfmGenerator burstGenerator;

        internal BatchSplitSineGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen)
            : base(setup, gen, gen.GeneratorType)
        {
            generator = gen;
            splitFrequencyGenerator = new SplitFrequencyGenerator(gen.Frequency2, setup.UnitReferences, gen.ImdSplit, gen.DualSineAmplRatio, gen.OutputChannelMappings);
            splitPhaseGenerator = new SplitPhaseGenerator(gen.PhaseOffset, gen.PhaseOffsetClip, setup.UnitReferences, gen.OutputChannelMappings);
            burstGenerator = new BurstWfmGenerator(gen,setup.UnitReferences);
        }

        protected override void Dispose(bool disposing)
        {
            // The helpers are released only on the disposing path; after that, SineDual,
            // SineVarPhase and SineBurst return null.
            if(disposing)
            {
                splitFrequencyGenerator.Dispose();
                splitFrequencyGenerator = null;
                splitPhaseGenerator.Dispose();
                splitPhaseGenerator = null;
                burstGenerator.Dispose();
                burstGenerator = null;
            }
            base.Dispose(disposing);
        }

        #region IBatchSplitSineGenerator

        /// <summary>
        /// Writes the base settings first, then the split-frequency settings, then the phase
        /// offset; the burst helper contributes nothing to the report.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);

            splitFrequencyGenerator.SerializeReportSettings(section);
            splitPhaseGenerator.SerializeReportSettings(section);
        }

        /// <summary>
        /// Marked obsolete with the error flag set, so any compiled reference fails; SineVarPhase
        /// returns the same object.
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
        public ISplitPhaseGenerator SplitPhase
        {
            get { return splitPhaseGenerator; }
        }

        /// <summary>
        /// Also an obsolete error accessor; SineDual returns this same split-frequency helper.
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
        public ISplitFrequencyGenerator SplitFrequency
        {
            get { return splitFrequencyGenerator; }
        }

        public override DalleVex.API.ISineDualGenerator SineDual => splitFrequencyGenerator;

        public override DalleVex.API.ISineVarPhaseGenerator SineVarPhase => splitPhaseGenerator;

        public override ISineBurstGeneratorSettings SineBurst
        {
            get { return burstGenerator; }
        }

        /// <summary>
        /// Maps the stored generator type through ToSplitSine, reading it inside
        /// InvokeServices.DoInvoke like the other state accessors here.
        /// </summary>
        public SplitSineGeneratorType Type
        {
            get { return InvokeServices.DoInvoke(() => generator.GeneratorType.Value.ToSplitSine()); }
        }
        #endregion

    }
}
