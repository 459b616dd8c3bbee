using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// After the operator confirmed a prompt step: sets the references the step asks for
        /// from one reading of the inputs, in one transaction. dBrA/dBrB and dBSPL1/dBSPL2 of the
        /// step's reference input take the RMS level of their channel (the level that reads 0 dBr,
        /// or the calibrator's level), dBrG of the signal path's output the level of its channel.
        /// Nothing is read when the step sets no reference.
        /// </summary>
        public void DoPostPromptStep(PromptStepKind step)
        {
            var wanted = new List<KeyValuePair<DoubleKind, int>>();
            InputRefsKind inputRefs = References.RefKindForInput(step.RefInput.Value);
            if (inputRefs != null)
            {
                if (step.SetDbrAInSequence.Value)
                    wanted.Add(new KeyValuePair<DoubleKind, int>(inputRefs.dBr.A, step.ChannelForDbrAInSequence.Value));
                if (step.SetDbrBInSequence.Value)
                    wanted.Add(new KeyValuePair<DoubleKind, int>(inputRefs.dBr.B, step.ChannelForDbrBInSequence.Value));
                if (step.SetDbSplAInSequence.Value)
                    wanted.Add(new KeyValuePair<DoubleKind, int>(inputRefs.dBSpl.A, step.ChannelForDbSplAInSequence.Value));
                if (step.SetDbSplBInSequence.Value)
                    wanted.Add(new KeyValuePair<DoubleKind, int>(inputRefs.dBSpl.B, step.ChannelForDbSplBInSequence.Value));
            }
            OutputKind outputRefs = OutputRefs();
            if (step.SetDbrGInSequence.Value && outputRefs != null)
                wanted.Add(new KeyValuePair<DoubleKind, int>(outputRefs.dBrG, step.ChannelForDbrGInSequence.Value));
            if (wanted.Count == 0)
                return;

            OmDataChannelCollection reading = AcquireReading();
            var changes = new List<StatebaseChange>();
            foreach (KeyValuePair<DoubleKind, int> reference in wanted)
            {
                if (reference.Value >= reading.ChannelCount)
                    throw ApiExtensions.MakeException(APError.ChannelNotInCurrentProject);
                double[] samples = reading[reference.Value].YValues.ToArray();
                double level = MeterReading(SettlingMeterType.RmsLevel, samples, reading[reference.Value].XValues.ToArray());
                if (level > 0)
                    changes.Add(new ScalarChange(reference.Key, level));
            }
            ChangeBatch.Commit(changes);
        }

        /// <summary>The references of the signal path's output domain, or null for an output without them.</summary>
        private OutputKind OutputRefs()
        {
            switch (OutputDomain.Value)
            {
                case Om.Common.OutputDomain.Analog:
                    return References.AnalogOutput;
                case Om.Common.OutputDomain.Digital:
                    return References.DigitalOutput;
                case Om.Common.OutputDomain.Current:
                    return References.CurrentOutput;
                default:
                    return null;
            }
        }
    }
}
