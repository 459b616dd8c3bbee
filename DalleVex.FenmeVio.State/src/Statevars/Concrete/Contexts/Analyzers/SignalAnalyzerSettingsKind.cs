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
    /// The settings of a signal analyzer: an FFT of a triggered acquisition, its length, window and
    /// averaging.
    /// </summary>
    public class SignalAnalyzerSettingsKind : TriggeredAcquisitionSettingsKind
    {
        public SignalAnalyzerSettingsKind(string name = "Settings")
            : base(name: name)
        {
            FftLength = Add(new IntKind("FftLength", 8192, 256, 1248000, "Samples"));
            MaxFFTLength = AddTransient(new IntKind("MaxFFTLength", 1248000));
            WindowType = Add(new EnumKind<WindowType>("WindowType", API.WindowType.Hann));
            AveragingType = Add(new EnumKind<AveragingType>("AveragingType", API.AveragingType.Power));
            Averages = Add(new IntKind("Averages", 1, 1));
            SynchronousAveragingValid = AddTransient(new BoolKind("SynchronousAveragingValid"));
            GeneratorTriggerActive.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(SynchronousAveragingValid, GeneratorTriggerActive.Value));
        }

        /// <summary>The FFT length in samples.</summary>
        public IntKind FftLength { get; }

        /// <summary>The longest FFT the analyzer takes; the setup keeps it.</summary>
        public IntKind MaxFFTLength { get; }

        public EnumKind<WindowType> WindowType { get; }

        public EnumKind<AveragingType> AveragingType { get; }

        public IntKind Averages { get; }

        /// <summary>Whether synchronous averaging can be chosen: the acquisition starts with the generator.</summary>
        public BoolKind SynchronousAveragingValid { get; }
    }
}
