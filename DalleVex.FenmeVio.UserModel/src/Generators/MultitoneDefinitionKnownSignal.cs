/*
 * Keeps one editable multitone signal definition and exposes its parameters as disconnected
 * settings, whose getters read from the current MultitoneSignal and whose setters build a new
 * signal and assign it to Signal. The Signal setter is the central path: it raises SignalChanged,
 * refreshes the value and active state of every setting, and clears all warnings. Per-tone edits
 * work the same way, replacing the whole signal. These include frequency, amplitude and phase
 * arrays, tone insertion and removal, crosstalk, optimization and import. CSV, Excel and WAV
 * export, and report serialization, read from whatever signal is current. Many public accessors
 * run their body through InvokeServices.DoInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;

#pragma warning disable 649
namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// A sweep signal consisting of tones logarithmically spaced between a start and end frequency.
    /// </summary>
    public class MultitoneDefinitionKnownSignal : ExternalSignalDefinitionBase, IMultitoneSignalDefinition
    {
        /// <summary>
        /// Edits the private name field through the getVal and setVal lambdas given in the
        /// constructor, rather than storing the name itself.
        /// </summary>
        private readonly DisconnectedStringSetting nameSetting;
        /// <summary>
        /// Length setting whose offered values are limited to the entries of
        /// MultitoneSignal.goodFFTLengths.
        /// </summary>
        private readonly MultitoneLengthSetting lengthSetting;
        /// <summary>
        /// Tone-count setting; its value is the tone count of the longest channel.
        /// </summary>
        private readonly DisconnectedIntSetting numPointsSetting;
        private readonly DisconnectedEnumSetting<SweepStepType> stepTypeSetting;
        /// <summary>
        /// Unit references used when converting amplitudes between units; SaveSignalToCsv passes
        /// null here.
        /// </summary>
        public readonly ICustomKind_ReadOnly<ReferencedValues> UnitReferences;

        public DisconnectedDoubleSetting SampleRateSetting { get; }
        public DisconnectedDoubleSetting MinSetting { get; }
        public DisconnectedDoubleSetting MaxSetting { get; }
        public DisconnectedDoubleSetting StepSizeSetting { get; }
        
        /// <summary>
        /// Signal is assigned first, before any setting exists, so the setter's null-conditional
        /// calls skip the settings on this first assignment. Each setting's setVal replaces Signal,
        /// which in turn refreshes every setting.
        /// </summary>
        public MultitoneDefinitionKnownSignal(string name, MultitoneSignal signal, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            {
                Signal = signal;
                UnitReferences = unitRefs;

                // The name lives in a plain field; ParseNameField trims proposals to at most 128
                // characters before they are stored.
                this.name = name;
                nameSetting = new DisconnectedStringSetting(
                    getVal: () => this.name,
                    setVal: s => this.name = s,
                    isActive: () => IsEditFieldActive,
                    validator: ParseNameField);

                // The output domain is read once here and captured by the min, max and step-type
                // setters, whereas the frequency validators read it again on every call.
                var isOutputInternalDigital = OmManager.Instance.Statebase.OutputDomain.Value.IsDigital();
                SampleRateSetting = new DisconnectedDoubleSetting(
                    getVal: () => Signal == null ? Double.NaN : Signal.SampleRate,
                    setVal: rate =>
                    {
                        // The warning must be set after the assignment, because the Signal setter
                        // clears every warning and would erase it.
                        Signal = Signal.ChangeSampleRate(rate, out var warning);
                        SetWarning(MultitoneDefinitionWarningType.SampleRate, warning); 
                        // Gives the sample rate, min and max settings the unit of the field just
                        // edited.
                        SetFrequencyUnit(FreqSettingType.SampleRate);
                    },
                    isActive: () => IsEditFieldActive,
                    validator: MultitoneSignal.ValidateSampleRate ,
                    baseUnit: Unit.Hertz,
                    displayUnit: Unit.Hertz,
                    unitRefs: unitRefs);

                lengthSetting = new MultitoneLengthSetting(
                    getVal: () => Signal == null ? 0 : Signal.Length,
                    setVal: length =>
                    {
                        // As with the sample rate, the length warning is recorded only after the
                        // new signal is assigned, so the setter's clearing does not remove it.
                        Signal = Signal.ChangeLength(length, out var warning);
                        SetWarning(MultitoneDefinitionWarningType.Length, warning);
                    },
                    isActive: () => IsEditFieldActive,
                    validator: MultitoneSignal.ValidateLength);

                // Changing the minimum frequency rebuilds the entire signal from the current
                // sample rate, length, max frequency, step type and tone count instead of
                // adjusting existing tones. The decade flag is true only when StepType is Decade.
                MinSetting = new DisconnectedDoubleSetting(
                    getVal: () => Signal == null ? Double.NaN : Signal.Tones.GetMinFreq(),
                    setVal: min =>
                    {
                        Signal = MultitoneSignal.CreateSignal(
                            SampleRate,
                            Length,
                            min,
                            MaxFrequency,
                            StepType == SweepStepType.Decade,
                            NumberOfTones,
                            isOutputInternalDigital);
                        SetFrequencyUnit(FreqSettingType.MinFreq);
                     },
                    isActive: () => IsSweepFieldActive,
                    validator: ValidateMinFrequency,
                    baseUnit: Unit.Hertz,
                    displayUnit: Unit.Hertz,
                    unitRefs: unitRefs);

                // Mirrors the minimum setting: the new maximum is combined with the current
                // minimum and other parameters to rebuild the signal from scratch.
                MaxSetting = new DisconnectedDoubleSetting(
                    getVal: () => Signal == null ? Double.NaN : Signal.Tones.GetMaxFreq(),
                    setVal: max =>
                    {
                        Signal = MultitoneSignal.CreateSignal(
                            SampleRate,
                            Length,
                            MinFrequency,
                            max,
                            StepType == SweepStepType.Decade,
                            NumberOfTones,
                            isOutputInternalDigital);
                        SetFrequencyUnit(FreqSettingType.MaxFreq);
                     },
                    isActive: () => IsSweepFieldActive,
                    validator: ValidateMaxFrequency,
                    baseUnit: Unit.Hertz,
                    displayUnit: Unit.Hertz,
                    unitRefs: unitRefs);

                // The warning returned by ChangeNumberOfTones is applied after the new signal is
                // assigned, for the same reason as the other setters.
                numPointsSetting = new DisconnectedIntSetting(
                    getVal: () => Signal == null ? 0 : Signal.Tones.GetMaxLength(),
                    setVal: numPts =>
                    {
                        Signal = Signal.ChangeNumberOfTones(numPts, StepType == SweepStepType.Decade, out var warning);
                        SetWarning(MultitoneDefinitionWarningType.NumberOfTones, warning);
                    },
                    isActive: () => IsSweepFieldActive,
                    validator: ValidateNumPoints);

                // The validator accepts any value unchanged; IncludeStepType only controls which
                // enum values are offered, hiding SubjectivelyOptimized.
                stepTypeSetting = new DisconnectedEnumSetting<SweepStepType>(
                    getVal: () => Signal == null ? default(SweepStepType) : Signal.StepType,
                    setVal: type =>
                    {
                        Signal = MultitoneSignal.CreateSignal(
                            SampleRate,
                                Length,
                                MinFrequency,
                                MaxFrequency,
                                type == SweepStepType.Decade,
                                NumberOfTones,
                                isOutputInternalDigital);
                    },
                    isActive: () => IsEditFieldActive,
                    validator: s => s,
                    includeEnumVal: IncludeStepType);

                // Step size has no unit and is active only for the EqualLogTones step type.
                StepSizeSetting = new DisconnectedDoubleSetting(
                        getVal: () => Signal.StepSize,
                        setVal: size => Signal = Signal.ChangeStepSize(size),
                        isActive: () => IsStepSizeActive,
                        validator: MultitoneSignal.ValidateStepSize,
                        baseUnit: Unit.NoUnit,
                        displayUnit: Unit.NoUnit,
                        unitRefs: unitRefs);
            }
        }

        /// <summary>
        /// Returns false only for SubjectivelyOptimized, so every other step type is listed as a
        /// choice.
        /// </summary>
        private static bool IncludeStepType(SweepStepType stepType)
        {
            if (stepType == SweepStepType.SubjectivelyOptimized)
                return false;
            return true;
        }

        /// <summary>
        /// Create a temporary instance of this class for the sole purpose of exporting its signal to CSV.
        /// </summary>
        internal static void SaveSignalToCsv(MultitoneSignal signal, string csvFileName)
        {
            // Builds an instance with an empty name and no unit references only so that ExportCSV
            // can run on the given signal. The constructor still reads the output domain from
            // OmManager.
            MultitoneDefinitionKnownSignal tempInstance = new MultitoneDefinitionKnownSignal(string.Empty, signal, null);
            tempInstance.ExportCSV(csvFileName);
        }

        /// <summary>
        /// Identifies which frequency field was edited, so SetFrequencyUnit knows whose unit to
        /// copy.
        /// </summary>
        private enum FreqSettingType
        {
            SampleRate,
            MinFreq,
            MaxFreq,
        }

        /// <summary>
        /// Int setting whose Values list holds the good FFT lengths as strings, in the same order
        /// as MultitoneSignal.goodFFTLengths.
        /// </summary>
        private class MultitoneLengthSetting : DisconnectedIntSetting
        {
            private readonly string[] values;

            public MultitoneLengthSetting(
                Func<int> getVal,
                Action<int> setVal,
                Func<bool> isActive,
                Func<int, int> validator) : base(getVal, setVal, isActive, validator)
            {
                // The string list is built once, when the setting is constructed.
                values = new string[MultitoneSignal.goodFFTLengths.Count];

                for (int idx = 0; idx < values.Length; idx++)
                {
                    values[idx] = MultitoneSignal.goodFFTLengths[idx].ToString();
                }
            }

            public override string[] Values => values;
        }

        /// <summary>
        /// Editing is allowed only while the project is unlocked and a signal exists.
        /// </summary>
        private bool IsEditFieldActive => !OmManager.Instance.Statebase.ProjectLocked.Value && Signal != null;

        /// <summary>
        /// The short-circuit on IsEditFieldActive guarantees Signal is non-null before its StepType
        /// is read. Sweep fields are disabled for UserDefined signals.
        /// </summary>
        private bool IsSweepFieldActive => IsEditFieldActive && (Signal.StepType != SweepStepType.UserDefined);

        /// <summary>
        /// Reads the step type through the setting, so it reflects the current signal.
        /// </summary>
        private bool IsStepSizeActive => StepType == SweepStepType.EqualLogTones;

        private string name;
        /// <summary>
        /// Cuts an over-long name to its first 128 characters; a 200-character name keeps
        /// characters 0 to 127.
        /// </summary>
        private static string ParseNameField(string proposedName) => proposedName.Substring(0, Math.Min(128, proposedName.Length));
        
        private double ValidateMinFrequency(double proposedVal)
        {
            // Passes the current sample rate, length and digital-output flag so the allowed
            // minimum matches the present signal.
            return MultitoneSignal.ValidateMinFrequency(proposedVal, SampleRate, Length, true, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());
        }

        private double ValidateMaxFrequency(double proposedVal)
        {
            // The maximum is validated against the current MinFrequency, so the order of min and
            // max edits matters.
            return MultitoneSignal.ValidateMaxFrequency(MinFrequency, proposedVal, SampleRate, Length, true, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());
        }

        private int ValidateNumPoints(int proposedVal)
        {
            // Tone-count validation depends only on the proposed count and the current sample
            // rate.
            return MultitoneSignal.ValidateNumPoints(proposedVal, SampleRate);
        }
        
        public override string ToString() => Name;

        private MultitoneSignal _signal;

        public MultitoneSignal Signal
        {
            get
            {
                return _signal;
            }

            private set
            {
                // The field is set before any notification, so handlers and settings read the new
                // signal.
                _signal = value;

                // Handlers are invoked while holding a lock on this instance.
                lock (this)
                {
                    SignalChanged?.Invoke(this, EventArgs.Empty);
                }

                // Null-conditional because the constructor assigns Signal before these settings
                // are created.
                nameSetting?.OnActiveChanged();

                SampleRateSetting?.FireValueChanged();
                SampleRateSetting?.OnActiveChanged();
                
                lengthSetting?.FireValueChanged();
                lengthSetting?.OnActiveChanged();
                
                MinSetting?.FireValueChanged();
                MinSetting?.OnActiveChanged();

                MaxSetting?.FireValueChanged();
                MaxSetting?.OnActiveChanged();

                numPointsSetting?.FireValueChanged();
                numPointsSetting?.OnActiveChanged();

                stepTypeSetting?.FireValueChanged();
                stepTypeSetting?.OnActiveChanged();

                StepSizeSetting?.FireValueChanged();
                StepSizeSetting?.OnActiveChanged();

                // Resets the message for each warning type, raising WarningChanged once per type.
                // Callers that want a warning to persist set it after assigning Signal.
                foreach (MultitoneDefinitionWarningType warningTypeName in Enum.GetValues(typeof(MultitoneDefinitionWarningType)))
                {
                    SetWarning(warningTypeName, "");
                }
            }
        }

        public event EventHandler SignalChanged;

        /// <summary>
        /// Copies the unit of the edited field to all three frequency settings. For example, if the
        /// min field is edited in kHz, the sample rate and max fields also switch to kHz. An
        /// unknown setting type throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetFrequencyUnit(FreqSettingType settingType)
        {
            string unit;
        
            switch (settingType)
            {
                case FreqSettingType.SampleRate:
                    unit = SampleRateSetting.Unit;
                    break;
                case FreqSettingType.MinFreq:
                    unit = MinSetting.Unit;
                    break;
                case FreqSettingType.MaxFreq:
                    unit = MaxSetting.Unit;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(settingType));
            }
        
            SampleRateSetting.Unit = unit;
            MinSetting.Unit = unit;
            MaxSetting.Unit = unit;
        }

        public event EventHandler WarningChanged;

        private string warning;
        private MultitoneDefinitionWarningType warningType;

        /// <summary>
        /// Only the latest warning type and message are kept; each call overwrites the previous
        /// pair and raises WarningChanged under a lock.
        /// </summary>
        private void SetWarning(MultitoneDefinitionWarningType type, string warningMessage)
        {
            warningType = type;
            warning = warningMessage;

            lock (this)
            {
                WarningChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Warning
        {
            get { return warning; }
        }

        public MultitoneDefinitionWarningType WarningType
        {
            get { return warningType; }
        }

        /// <summary>
        /// Returns NaN when there is no signal; otherwise ch indexes the signal's crest factor
        /// array.
        /// </summary>
        public double GetCrestFactor(int ch = 0) => InvokeServices.DoInvoke(() => Signal == null ? Double.NaN : Signal.CrestFactors[ch]);


        #region IMultitoneSignaleDefinition Members
        public override string Name => nameSetting.Value;

        public IStringSetting NameSetting => nameSetting;

        /// <summary>
        /// Read through the setting, so it returns NaN when Signal is null.
        /// </summary>
        public double SampleRate => SampleRateSetting.Value;
        
        #region Length

        /// <summary>
        /// The setter goes through lengthSetting, so assigning here runs the same path as editing
        /// the length field.
        /// </summary>
        public int Length
        {
            get { return lengthSetting.Value; }
            set { lengthSetting.Value = value; }
        }

        public IIntSetting GeneratorLengthSetting => lengthSetting;
        #endregion

        /// <summary>
        /// True only when a signal exists and has at least one crosstalk tone.
        /// </summary>
        public bool HasCrosstalkTones => InvokeServices.DoInvoke(() => Signal != null && Signal.NumCrosstalkTones > 0);

        #region Min/Max Frequency

        public double MinFrequency => MinSetting.Value;

        public double MaxFrequency => MaxSetting.Value;
        #endregion

        #region NumberOfTones

        /// <summary>
        /// Assigning goes through numPointsSetting, whose setVal changes the tone count and records
        /// any warning.
        /// </summary>
        public int NumberOfTones
        {
            get { return numPointsSetting.Value; }
            set { numPointsSetting.Value = value; }
        }

        public IIntSetting NumberOfTonesSetting => numPointsSetting;
        #endregion

        #region StepType

        /// <summary>
        /// Assigning goes through stepTypeSetting, whose setVal rebuilds the signal with the new
        /// step type.
        /// </summary>
        public SweepStepType StepType
        {
            get { return stepTypeSetting.Value; }
            set { stepTypeSetting.Value = value; }
        }

        public IEnumSetting<SweepStepType> StepTypeSetting => stepTypeSetting;
        #endregion
        #region StepSize

        public double StepSize => StepSizeSetting.Value;
        #endregion
        #endregion

        /// <summary>
        /// Rebuilds the tone arrays after one channel's frequencies, amplitudes or phases change.
        /// Without crosstalk tones, the tones are made from the given arrays alone. With crosstalk
        /// tones, both channels are rebuilt and the other channel keeps its current values. For
        /// example, ch = 1 gives otherCh = 0, so channel 0's current arrays come first and the new
        /// arrays become channel 1.
        /// </summary>
        private void SetValues(int ch, double[] freq, double[] ampl, double[] phase)
        {
            ToneDefinition[][] tones;

            if (Signal.NumCrosstalkTones == 0)
            {
                tones = MultitoneSignal.CreateTones(freq, ampl, phase);
            }
            else
            {
                int otherCh = (ch == 0) ? 1 : 0;
                tones = (ch == 0)
                    ? MultitoneSignal.CreateTones(freq, GetFrequency(otherCh), ampl, GetAmplitude(otherCh), phase, GetPhase(otherCh))
                    : MultitoneSignal.CreateTones(GetFrequency(otherCh), freq, GetAmplitude(otherCh), ampl, GetPhase(otherCh), phase);
            }

            // If the longest resulting channel holds fewer tones than the frequency array
            // supplied, the change is rejected with ApGeneratorSignalTooShort.
            if (tones.GetMaxLength() < freq.Length)
            {
                throw APError.ApGeneratorSignalTooShort.MakeException();
            }

            // The new tones replace the old ones through ChangeTones, and the Signal setter then
            // refreshes every setting.
            Signal = Signal.ChangeTones(tones);
        }

        public int[] GetToneBins(int ch = 0) => InvokeServices.DoInvoke(() => Signal.GetToneBins(ch));

        /// <summary>
        /// The channel count is the number of tone arrays in the signal.
        /// </summary>
        public int ChannelCount => InvokeServices.DoInvoke(() => Signal.Tones.Length);

        public double[] GetFrequency(int ch = 0) => InvokeServices.DoInvoke(() =>
        {
            // The channel index is checked with a bound of 2 before indexing the frequency arrays.
            UserModelUtils.CheckRange(ch, 2);
            return Signal.Tones.GetFrequencies()[ch];
        });

        public void SetFrequency(int ch, double[] freq) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            // Replaces only the frequencies; the current amplitudes and phases of the same channel
            // are passed through unchanged.
            SetValues(ch, freq, GetAmplitude(ch), GetPhase(ch));
        });

        public double[] GetAmplitude(int ch = 0) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            return Signal.Tones.GetAmplitudes()[ch];
        });
        
        /// <summary>
        /// Possible Amplitude units are same as available for ITone.Amplitude. 
        /// At the moment they are: V, dBV, Vpp, dBVpp, W, dBW; dBr, dBr max, (dBr Vs dVr depends on settings in Levels). 
        /// In case of an invalid unit, APError.ApInvalidUnit error is raised
        /// </summary>
        public double[] GetAmplitude(int ch, string requestedUnit) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            // Finds the voltage-family unit whose display string matches the request, ignoring
            // case, then converts the stored amplitudes from Voltage to that unit using
            // UnitReferences. If nothing matches, an invalid-unit error is thrown.
            foreach (Unit unit in UnitServices.GetUnitFamily(Unit.Voltage))
            {
                if (String.Compare(ResourceService.GetString(unit), requestedUnit, ignoreCase: true) == 0)
                {
                    return UnitServices.GetNewDoubleArray(UnitReferences.Value, Signal.Tones.GetAmplitudes()[ch], Unit.Voltage, unit);
                }
            }

            throw CoreError.InvalidUnit.MakeException(requestedUnit).ToAPException();
        });

        public void SetAmplitude(int ch, double[] ampl) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            // Replaces only the amplitudes, keeping this channel's current frequencies and phases.
            SetValues(ch, GetFrequency(ch), ampl, GetPhase(ch));
        });

        public double[] GetPhase(int ch = 0) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            return Signal.Tones.GetPhases()[ch];
        });

        public void SetPhase(int ch, double[] phase) => InvokeServices.DoInvoke(() =>
        {
            UserModelUtils.CheckRange(ch, 2);
            // Replaces only the phases, keeping this channel's current frequencies and amplitudes.
            SetValues(ch, GetFrequency(ch), GetAmplitude(ch), phase);
        });

        /// <summary>
        /// Removes the same index range from every channel. Both bounds are checked against channel
        /// 0's tone count. The end check uses a bound one larger, since startIndex + count may
        /// equal the tone count when the range reaches the last tone.
        /// </summary>
        public void RemoveTones(int startIndex, int count)
        {
            ToneDefinition[][] tones = Signal.Tones;
            
            UserModelUtils.CheckRange(startIndex, tones[0].Length);
            UserModelUtils.CheckRange(startIndex + count, tones[0].Length + 1);

            ToneDefinition[][] newTones = new ToneDefinition[tones.Length][];

            for (int idx = 0; idx < newTones.Length; idx++)
            {
                List<ToneDefinition> toneList = new List<ToneDefinition>(tones[idx]);
                toneList.RemoveRange(startIndex, count);
                newTones[idx] = toneList.ToArray();
            }

            Signal = Signal.ChangeTones(newTones);
        }

        /// <summary>
        /// Inserts the same tone into every channel, before the first tone whose frequency is at
        /// least freq. For example, with tones at 100, 200 and 400 Hz, inserting 300 Hz gives
        /// position 2 and the order 100, 200, 300, 400. A NaN frequency goes to the front, and a
        /// frequency above every tone is appended.
        /// </summary>
        public void InsertTone(double freq, double ampl, double phase) => InvokeServices.DoInvoke(() =>
        {
            ToneDefinition[][] tones = Signal.Tones;
            ToneDefinition[][] newTones = new ToneDefinition[tones.Length][];

            for (int idx = 0; idx < newTones.Length; idx++)
            {
                List<ToneDefinition> toneList = new List<ToneDefinition>(tones[idx]);
                int position = -1;
                if (Double.IsNaN(freq))
                {
                    position = 0;
                }
                else
                {
                    for (int toneIdx = 0; toneIdx < toneList.Count; toneIdx++)
                    {
                        if (toneList[toneIdx].Frequency >= freq)
                        {
                            position = toneIdx;
                            break;
                        }
                    }
                }


                // The amplitude argument is taken as dBV and stored as Vrms.
                double dAmpl = UnitServices.GetDouble(UnitReferences.Value, ampl, Unit.dBV, Unit.Vrms);

                ToneDefinition t = new ToneDefinition()
                {
                   Frequency = freq,
                   Amplitude = dAmpl,
                   Phase = phase
                };

                if (position != -1) toneList.Insert(position, t);
                else toneList.Add(t);

                newTones[idx] = toneList.ToArray();
            }

            Signal = Signal.ChangeTones(newTones);
        });

        /// <summary>
        /// This and the following crosstalk methods delegate to MultitoneSignal and assign the
        /// result, so settings refresh through the Signal setter.
        /// </summary>
        public void CreateCrosstalkTonesAtSpecificFrequency(double freq)
        {
            Signal = Signal.CreateCrosstalkTonesAtSpecificFrequency(freq);
        }
        
        public void CreateCrosstalkTones(double[] freqs)
        {
            Signal = Signal.CreateCrosstalkTones(freqs);
        }
        
        /// <summary> 
        /// Checks if possible to compute crosstalk tones at a frequency
        /// given the start, end frequencies, number of points, etc. of this signal
        /// </summary>
        public bool CanComputeCrosstalkAtFrequency(double freq)
        {
            // Only queries the signal; nothing is replaced.
            return Signal.CanComputeCrosstalkAtFrequency(freq);
        }
        
        public void RemoveCrosstalk()
        {
            Signal = Signal.RemoveCrosstalk();
        }

        /// <summary> 
        /// Optimize amplitude and phase values of tones in the signal
        /// </summary>
        public void Optimize() => Signal = Signal.Optimize();

        /// <summary>
        /// Imports (replaces) tones with the specified tones file
        /// </summary>
        public void Import(string fileName) => InvokeServices.DoInvoke(() => Signal = MultitoneSignal.ParseDefinitionFile(fileName, false, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital()));

        /// <summary>
        /// Export is refused when the signal cannot be exported, and a file name without an
        /// extension is rejected. The extension is compared in upper case, so ".xlsx" selects
        /// Excel. ".wav" is redirected to ExportWav, and every other extension is written as CSV.
        /// </summary>
        public override void Export(string fileName) => InvokeServices.DoInvoke(() =>
        {
            if (!Signal.CanExport)
            {
                throw APError.ApGeneratorCannotExport.MakeException();
            }

            var ext = Path.GetExtension(fileName);
            if (String.IsNullOrEmpty(ext))
            {
                throw APError.ApInvalidFileExtension.MakeException();
            }

            // try to export the data
            switch (ext.ToUpper())
            {
                case ".WAV":
                    throw APError.ApUseExportWavAPI.MakeException();
                case ".XLSX":
                    ExportExcel(fileName);
                    break;
                default:
                    ExportCSV(fileName);
                    break;
            }
        });

        /// <summary>
        /// An Unknown bit depth falls back to 16-bit PCM. The flag passed after the length is true
        /// only when the signal has no crosstalk tones.
        /// </summary>
        public void ExportWav(string fileName, WavExportBitDepth bitDepth, double durationInSeconds) => InvokeServices.DoInvoke(() =>
        {
            if (!Signal.CanExport)
            {
                throw APError.ApGeneratorCannotExport.MakeException();
            }

            if (bitDepth == WavExportBitDepth.Unknown)
            {
                bitDepth = WavExportBitDepth.Pcm16;
            }

            MultitoneSignal.ExportToWav(fileName, bitDepth, Signal.Tones, Signal.SampleRate, Signal.Length, Signal.NumCrosstalkTones == 0, durationInSeconds);
        });

        /// <summary>
        /// Frequency domain
        /// </summary>
        public ToneDefinition[][] Tones => Signal.Tones;

        /// <summary>
        /// Supplies the sheet data that the base export routines write.
        /// </summary>
        protected override FakeSpreadsheet.SheetView GetExportData()
        {
            return Signal.GetExportData();
        }

        /// <summary>
        /// Accepts replacement only by a time signal or a signal definition blob.
        /// </summary>
        public override bool CanReplaceBlobType(BlobType blobType)
        {
            return (blobType == BlobType.TimeSignal) || (blobType == BlobType.SignalDefinition);
        }

        #region Serialization
        /// <summary>
        /// Frequency values use each setting's Text, so the report shows them with their display
        /// units. Step size is added only while its setting is active, which happens only for
        /// EqualLogTones, and crest factors are appended last.
        /// </summary>
        internal void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.Name, Name);
            section.AddSetting(ReportLabel.SampleRate, this.SampleRateSetting.Text);
            section.AddSetting(ReportLabel.Length, Length.ToString());
            section.AddSetting(ReportLabel.MinFreq, this.MinSetting.Text);
            section.AddSetting(ReportLabel.MaxFreq, this.MaxSetting.Text);
            section.AddSetting(ReportLabel.Sweep, ResourceService.GetString(StepType));
            section.AddSetting(ReportLabel.NumTones, NumberOfTones.ToString());
            if (StepSizeSetting.Active)
            {
                section.AddSetting(ReportLabel.StepSize, this.StepSizeSetting.Text);
            }
            SerializeCrestFactorSettings(section);
        }
        /// <summary>
        /// With crosstalk tones, channels 0 and 1 are reported as separate A and B crest factors;
        /// otherwise only channel 0's value is reported.
        /// </summary>
        internal void SerializeCrestFactorSettings(ReportSection section)
        {
            double cfA = GetCrestFactor(0);
            if (HasCrosstalkTones)
            {
                double cfB = GetCrestFactor(1);

                section.AddSetting(ReportLabel.CrestFactorA, GetCrestFactorReadingForReport(cfA));
                section.AddSetting(ReportLabel.CrestFactorB, GetCrestFactorReadingForReport(cfB));
            }
            else
            {
                section.AddSetting(ReportLabel.CrestFactor, GetCrestFactorReadingForReport(cfA));
            }
        }

        /// <summary>
        /// Shows one crest factor twice, joined by " / ": first as a plain ratio in the voltage
        /// unit, then converted to crest-factor decibels.
        /// </summary>
        private static string GetCrestFactorReadingForReport(double cf)
        {
            return string.Format("{0} / {1}", 
                                 UnitServices.GetString(ReferencedValues.Empty, cf, Unit.Voltage, Unit.Voltage),
                                 UnitServices.GetString(ReferencedValues.Empty, cf, Unit.Voltage, Unit.CrestFactorDecibels));
        }
        #endregion Serialization

        /// <summary>
        /// The minPrecision flag chooses a precision argument of 0 instead of -1. A null definition
        /// yields NaN-formatted frequency strings and an empty tone count.
        /// </summary>
        public static void GetSignalParameters(MultitoneDefinitionKnownSignal def, bool minPrecision, out string minFreq, out string maxFreq, out string numTones)
        {
            if (def != null)
            {
                minFreq = UnitServices.GetString(ReferencedValues.Empty, def.MinFrequency, Unit.Hertz, Unit.Hertz, minPrecision ? 0 : -1);
                maxFreq = UnitServices.GetString(ReferencedValues.Empty, def.MaxFrequency, Unit.Hertz, Unit.Hertz, minPrecision ? 0 : -1);
                numTones = def.NumberOfTones.ToString();
            }
            else
            {
                minFreq = UnitServices.GetString(ReferencedValues.Empty, Double.NaN, Unit.Hertz, Unit.Hertz);
                maxFreq = UnitServices.GetString(ReferencedValues.Empty, Double.NaN, Unit.Hertz, Unit.Hertz);
                numTones = "";
            }
        }
          /// <summary>
          /// After the base call, an editable signal with a NaN crest factor on either channel is
          /// repaired. Each NaN amplitude becomes 1.0 and each NaN phase becomes 0.0, while
          /// frequencies are kept; a tone (1000, NaN, NaN) becomes (1000, 1.0, 0.0). Reassigning
          /// Signal refreshes every setting.
          /// </summary>
          public override void SetSaveFunction(Action save)
        {
            base.SetSaveFunction(save);
            if (CanEdit)
            {
                if (Double.IsNaN(Signal.CrestFactorA) || Double.IsNaN(Signal.CrestFactorB))
                {
                    ToneDefinition[][] newTones = new ToneDefinition[Signal.Tones.Length][];
                    for (int channel = 0; channel < newTones.Length; channel++)
                    {
                        newTones[channel] = new ToneDefinition[Signal.Tones[channel].Length];
                        for (int tone = 0; tone < newTones[channel].Length; tone++)
                        {
                            var oldTone = Signal.Tones[channel][tone];
                            newTones[channel][tone] = new ToneDefinition()
                            {
                                Frequency = oldTone.Frequency,
                                Amplitude = Double.IsNaN(oldTone.Amplitude) ? 1.0 : oldTone.Amplitude,
                                Phase = Double.IsNaN(oldTone.Phase) ? 0.0 : oldTone.Phase
                            };
                        }
                    }
                    Signal = Signal.ChangeTones(newTones);
                }
            }
        }
    }
}
