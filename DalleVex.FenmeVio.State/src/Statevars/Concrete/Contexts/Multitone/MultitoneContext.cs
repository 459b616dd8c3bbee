using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a multitone analyzer: the signal it expects (its tones), how it triggers and
    /// the generator that plays a multitone signal or a waveform file.
    /// </summary>
    [MeasurementContext(MeasurementType.MultitoneAnalyzer)]
    public class MultitoneContext : MeasurementContextKind<MultitoneGeneratorKind, MultitoneContextSettingsKind>
    {
        public MultitoneContext()
            : base(new MultitoneGeneratorKind(), new MultitoneContextSettingsKind())
        {
            // The tones are analyzed on PCM: a recording holds no encoded stream.
            AddRecordFileSettings(false);
            Settings.SelectedSignal.ValueChanged += (s, e) => MeasuredToneFrequenciesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The analyzer acquires as many periods of the signal it expects as its averages.</summary>
        protected override double AcquisitionTime
        {
            get { return (Settings.SelectedSignal.Value?.Length ?? 0) * Settings.Averages.Value / RunRate; }
        }

        /// <summary>The tones of the signal the analyzer expects, read from the inputs (<see cref="MeasurementContextKind.MultitoneReadings"/>); a tone meter picks among the tones both channels carry, as its tone list offers them.</summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            return MultitoneReadings(result, input, held, index, Settings.SelectedSignal.Value, Settings.Averages.Value, Settings.PhaseRefChannel.Value, Settings.SkirtWidth.Value,
                GetMeasuredToneFrequencies(true).OrderBy(f => f).ToArray(), Settings.MaxFrequencyShift.Value / 100)
                ?? base.ComputeOwnResult(result, input, held, index);
        }

        /// <summary>Raised when the tones the analyzer measures change.</summary>
        public event EventHandler MeasuredToneFrequenciesChanged;

        /// <summary>
        /// Whether frequency correction starts on: when the input does not run on the generator's
        /// clock: a Bluetooth link, no output of this instrument, a digital input fed by an analog
        /// output (through the device's own converter), or an external clock.
        /// </summary>
        public static bool SrcDefault(bool hasBluetooth, bool noOutput, bool digitalInput, bool digitalOutput, bool externalClock)
        {
            return hasBluetooth || noOutput || externalClock || (digitalInput && !digitalOutput);
        }

        /// <summary>Chooses the signal the analyzer expects: a built-in signal (<paramref name="handle"/> null) or the signal file <paramref name="handle"/>.</summary>
        public void SelectSignal(MultitoneSignalType type, BlobHandle handle)
        {
            Settings.MultitoneSettings.SelectSignal(type, handle);
        }

        /// <summary>Adds a multitone signal file to the project and chooses it.</summary>
        public BlobHandle LoadDefinitionFromFile(string fileName)
        {
            BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Multisine);
            SelectSignal(MultitoneSignalType.BlobFile, handle);
            return handle;
        }

        /// <summary>The frequencies of the tones the analyzer measures (of both channels, once each); <paramref name="excludeCrosstalkTones"/> leaves out tones on one channel only.</summary>
        public double[] GetMeasuredToneFrequencies(bool excludeCrosstalkTones)
        {
            MultitoneSignal signal = Settings.SelectedSignal.Value;
            if (signal == null)
                return new double[0];
            IEnumerable<double> all = signal.Tones.SelectMany(ch => ch.Select(t => t.Frequency)).Distinct();
            if (excludeCrosstalkTones)
            {
                HashSet<double> crosstalk = new HashSet<double>(GetCrosstalkTones());
                all = all.Where(f => !crosstalk.Contains(f));
            }
            return all.ToArray();
        }

        /// <summary>The frequencies of the crosstalk tones: tones present on one channel and not on the other.</summary>
        public double[] GetCrosstalkTones()
        {
            MultitoneSignal signal = Settings.SelectedSignal.Value;
            if (signal == null || signal.NumCrosstalkTones == 0 || signal.Tones.Length < 2)
                return new double[0];
            HashSet<double> a = new HashSet<double>(signal.Tones[0].Select(t => t.Frequency));
            HashSet<double> b = new HashSet<double>(signal.Tones[1].Select(t => t.Frequency));
            a.SymmetricExceptWith(b);
            return a.OrderBy(f => f).ToArray();
        }
    }
}
