using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a delay measurement: its stimulus (a pseudo-random or maximum length
    /// sequence, of a length, through its generator) and how long it acquires.
    /// </summary>
    public class DelaySettingsKind : MeasurementSettingsKind, ICommandSettings
    {
        public DelaySettingsKind()
        {
            Generator = Add(new DelayGeneratorKind());
            SequenceType = Add(new EnumKind<DelayStimulusType>("SequenceType", DelayStimulusType.MLS));
            SequenceLength = Add(new EnumKind<DelayStimulusSequenceLength>("SequenceLength", DelayStimulusSequenceLength.L16));
            AcquisitionLengthSeconds = Add(new DoubleKind("AcquisitionLengthSeconds", Unit.Seconds, 1, null, 0));
            StartAvailable = AddTransient(new BoolKind("StartAvailable", true));
            StartActive = AddTransient(new BoolKind("StartActive", true));
            GenerateAvailable = AddTransient(new BoolKind("GenerateAvailable", true));
            GenerateActive = AddTransient(new BoolKind("GenerateActive", true));
            AnalyzeAvailable = AddTransient(new BoolKind("AnalyzeAvailable", true));
            AnalyzeActive = AddTransient(new BoolKind("AnalyzeActive", true));
            AnalyzeWarning = AddTransient(new EnumKind<APWarning>("AnalyzeWarning", APWarning.None));
            StartAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(StartActive, StartAvailable.Value));
            GenerateAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GenerateActive, GenerateAvailable.Value));
            AnalyzeAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(AnalyzeActive, AnalyzeAvailable.Value));
        }

        public DelayGeneratorKind Generator { get; }

        /// <summary>
        /// The stimulus of peak 1 at <paramref name="rate"/>: one maximum length sequence (a
        /// linear feedback shift register of 14 to 17 stages for the 16k to 128k lengths) or
        /// pseudo-random sequence of that length, of ±1, then silence to the acquisition length.
        /// </summary>
        public double[] Stimulus(double rate)
        {
            int order = 14 + (int)SequenceLength.Value;
            int[][] taps = { new[] { 14, 13, 12, 2 }, new[] { 15, 14 }, new[] { 16, 15, 13, 4 }, new[] { 17, 14 } };
            int length = (1 << order) - 1;
            var stimulus = new double[Math.Max(length, (int)Math.Round(AcquisitionLengthSeconds.Value * rate))];
            var random = new Random(order);
            int register = 1;
            for (int i = 0; i < length; i++)
            {
                if (SequenceType.Value == DelayStimulusType.PRS)
                {
                    stimulus[i] = random.Next(2) == 0 ? -1 : 1;
                    continue;
                }
                stimulus[i] = (register & 1) == 0 ? -1 : 1;
                int feedback = taps[order - 14].Aggregate(0, (bit, tap) => bit ^ (register >> (order - tap)));
                register = (register >> 1) | ((feedback & 1) << (order - 1));
            }
            return stimulus;
        }

        public EnumKind<DelayStimulusType> SequenceType { get; }

        public EnumKind<DelayStimulusSequenceLength> SequenceLength { get; }

        public DoubleKind AcquisitionLengthSeconds { get; }

        /// <summary>Whether the measurement can run; the measurement keeps it.</summary>
        public BoolKind StartAvailable { get; }

        /// <summary>Whether the measurement can run now.</summary>
        public BoolKind StartActive { get; }

        /// <summary>Whether the measurement can play its stimulus alone; the measurement keeps it.</summary>
        public BoolKind GenerateAvailable { get; }

        /// <summary>Whether the measurement can play its stimulus alone now.</summary>
        public BoolKind GenerateActive { get; }

        /// <summary>Whether the measurement can analyse what it acquired again; the measurement keeps it.</summary>
        public BoolKind AnalyzeAvailable { get; }

        /// <summary>Whether the measurement can analyse what it acquired again now.</summary>
        public BoolKind AnalyzeActive { get; }

        /// <summary>Why what was acquired cannot be analysed again; the delay measurement gives no such warning (None).</summary>
        public EnumKind<APWarning> AnalyzeWarning { get; }

        IBoolKind_ReadOnly ICommandSettings.StartActive => StartActive;

        IBoolKind_ReadOnly ICommandSettings.StartAvailable => StartAvailable;

        /// <summary>Whether it runs: the start state the measurement keeps (StartAvailable), as the measurement's own settings read it.</summary>
        IBoolKind_ReadOnly ICommandSettings.IsStarting => StartAvailable;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeActive => AnalyzeActive;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeAvailable => AnalyzeAvailable;

        IBoolKind_ReadOnly ICommandSettings.IsAnalyzing => AnalyzeAvailable;

        IEnumKind_ReadOnly<APWarning> ICommandSettings.AnalyzeWarning => AnalyzeWarning;

        IBoolKind_ReadOnly ICommandSettings.GenerateActive => GenerateActive;

        IBoolKind_ReadOnly ICommandSettings.GenerateAvailable => GenerateAvailable;

        IBoolKind_ReadOnly ICommandSettings.IsGenerating => GenerateAvailable;
    }
}
