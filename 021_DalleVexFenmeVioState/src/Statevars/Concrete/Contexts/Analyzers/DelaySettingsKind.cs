using System.Collections.Generic;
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
    public class DelaySettingsKind : MeasurementSettingsKind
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
            StartAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(StartActive, StartAvailable.Value));
            GenerateAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GenerateActive, GenerateAvailable.Value));
            AnalyzeAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(AnalyzeActive, AnalyzeAvailable.Value));
        }

        public DelayGeneratorKind Generator { get; }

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
    }
}
