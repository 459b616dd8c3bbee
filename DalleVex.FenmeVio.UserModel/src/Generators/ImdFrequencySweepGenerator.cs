/*
 * An IMD generator that sweeps one of its two tone frequencies while the other stays fixed. The
 * constructor wraps each generator state variable from the context in a setting and registers it
 * with the report serializer. The two frequency entries are wrapped so that a frequency leaves the
 * report while it is the swept one or inactive. Labels, the sweep-type choices and the ratio
 * setting all follow the current IMD type: SMPTE/DIN and modulation distortion share one set of
 * names, and the two DFD types share another. The nested sweep-type setting raises ListChanged
 * when the IMD type changes, and disposal releases every setting this class created before the
 * base is disposed.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class ImdFrequencySweepGenerator : ImdGenericFrequencySweepGenerator, IIMDFrequencySweepGenerator
    {
        private DoubleSetting _freq1Setting;
        private DoubleSetting _freq2Setting;
        private EnumSetting<SmpteGeneratorLevelRatio> _smpteRatioSetting;
        private EnumSetting<ModGeneratorLevelRatio> _modRatioSetting;
        private BoolSetting _splitSetting;
        private ImdFrequencySweepTypeSetting _sweepTypeSetting;
        /// <summary>
        /// Kept so ImdType can read the generator's IMD type on each access instead of caching it.
        /// </summary>
        private readonly ImdFrequencySweepContext _context;

        internal ImdFrequencySweepGenerator(ImdFrequencySweepContext context) : base(context.SetupContext, context.Generator, context.Settings.SweepParams, ReportLabel.StartFrequency, ReportLabel.StopFrequency)
        {
            _context = context;
            var unitReferences = SetupContext.UnitReferences;
            var gen = context.Generator;
            // The sweep-type setting gets the context's IMD type so its choice list and text
            // follow that type.
            _sweepTypeSetting = new ImdFrequencySweepTypeSetting(context.Settings.SweepType, context.ImdType);
            ReportSerializer.AddSetting(ReportLabel.SweepType, _sweepTypeSetting);
            _freq1Setting = new DoubleSetting(gen.Frequency.Variable, gen.Frequency.Clipped, unitReferences);
            // Frequency 1 appears on the report only while ShowFrequency1OnReport is true. For
            // example, with SweepType Frequency1 the row is hidden, because the swept range is
            // reported under the start and stop labels given to the base constructor.
            ReportSerializer.AddSetting(ReportLabel.Frequency, new SettingWrapperWithActiveOverride(_freq1Setting, ShowFrequency1OnReport));
            _freq2Setting = new DoubleSetting(gen.Frequency2.Variable, gen.Frequency2.Clipped, unitReferences);
            ReportSerializer.AddSetting(ReportLabel.ImdFrequency, new SettingWrapperWithActiveOverride(_freq2Setting, ShowFrequency2OnReport));
            _smpteRatioSetting = new EnumSetting<SmpteGeneratorLevelRatio>(gen.SmpteAmplitudeRatio);
            // Both ratio settings are registered under the same AmplitudeRatio label; RatioSetting
            // decides which one applies to the current IMD type.
            ReportSerializer.AddSetting(ReportLabel.AmplitudeRatio, _smpteRatioSetting);
            _modRatioSetting = new EnumSetting<ModGeneratorLevelRatio>(gen.ModAmplitudeRatio);
            ReportSerializer.AddSetting(ReportLabel.AmplitudeRatio, _modRatioSetting);
            _splitSetting = new BoolSetting(gen.ImdSplit);
            ReportSerializer.AddSetting(ReportLabel.Split, _splitSetting);
        }

        /// <summary>
        /// True only when frequency 1 is not the swept tone and its setting is active;
        /// ShowFrequency2OnReport applies the same test to frequency 2.
        /// </summary>
        private bool ShowFrequency1OnReport() => SweepType != ImdFrequencySweepType.Frequency1 && _freq1Setting.Active;

        private bool ShowFrequency2OnReport() => SweepType != ImdFrequencySweepType.Frequency2 && _freq2Setting.Active;

        protected override bool HasArbWaveform => false;

        protected override bool IsWaveformSelectorActive => false;

        /// <summary>
        /// SMPTE/DIN and modulation distortion return the IMD name and both DFD types return the
        /// DFD name. Any other IMD type throws ArgumentOutOfRangeException.
        /// </summary>
        public string Frequency1Label
        {
            get
            {
                switch (ImdType.Value)
                {
                    case IMDType.SmpteDin:
                    case IMDType.ModulationDistortion:
                        return UserModelResources.ImdFrequency1;
                    case IMDType.DinDfd:
                    case IMDType.CcifDfd:
                        return UserModelResources.DfdFrequency1;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Uses the same IMD type mapping as Frequency1Label, but for the second tone.
        /// </summary>
        public string Frequency2Label
        {
            get
            {
                switch (ImdType.Value)
                {
                    case IMDType.SmpteDin:
                    case IMDType.ModulationDistortion:
                        return UserModelResources.ImdFrequency2;
                    case IMDType.DinDfd:
                    case IMDType.CcifDfd:
                        return UserModelResources.DfdFrequency2;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public IDoubleSetting Frequency1 => _freq1Setting;
        public IDoubleSetting Frequency2 => _freq2Setting;

        public IEnumSetting SmpteRatioSetting => _smpteRatioSetting;

        public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            get => _smpteRatioSetting.Value;
            set => _smpteRatioSetting.Value = value;
        }

        public IEnumSetting ModRatioSetting => _modRatioSetting;

        public ModGeneratorLevelRatio ModAmplitudeRatio
        {
            get => _modRatioSetting.Value;
            set => _modRatioSetting.Value = value;
        }

        public bool Split
        {
            get => _splitSetting.Value;
            set => _splitSetting.Value = value;
        }

        public ImdFrequencySweepType SweepType
        {
            get => _sweepTypeSetting.Value;
            set => _sweepTypeSetting.Value = value;
        }

        public IFrequencySweepParameters SweepParameters => SweepParams;

        public override IEnumSetting<ImdFrequencySweepType> SweepTypeSetting => _sweepTypeSetting;
        public override IEnumSetting<IsoRSpacingType> IsoSpacingSetting => InternalSweepParams.IsoSpacingSetting;
        public override string StartFreq1Label => ReportLabel.StartFrequency.ToResourceString();
        public override ISetting StartFreq1 => StartFrequency;
        public override string StopFreq1Label => ReportLabel.StopFrequency.ToResourceString();
        public override ISetting StopFreq1 => StopFrequency;
        /// <summary>
        /// The second start/stop pair is null because this generator sweeps a single frequency
        /// range.
        /// </summary>
        public override string StartFreq2Label => null;
        public override IReadOnlySetting StartFreq2 => null;
        public override string StopFreq2Label => null;
        public override IReadOnlySetting StopFreq2 => null;
        public override BasicSweepParameters SweepParams => InternalSweepParams;
        public override IEnumKind_ReadOnly<IMDType> ImdType => _context.Generator.ImdType;
        public SteppedFrequencyGeneratorBase Generator => this;
        public override IBoolSetting SplitSetting => _splitSetting;
        /// <summary>
        /// Returns the tone that is not being swept. With SweepType Frequency2, the test against
        /// Frequency1 is true, so Frequency1 is returned; with Frequency1, Frequency2 is returned.
        /// </summary>
        public override ISetting Freq2Setting => SweepType != ImdFrequencySweepType.Frequency1 ? Frequency1 : Frequency2;
        /// <summary>
        /// SMPTE/DIN returns the SMPTE ratio and modulation distortion the mod ratio. The DFD types
        /// return null because they have no ratio setting, and any other type throws.
        /// </summary>
        public override ISetting RatioSetting
        {
            get
            {
                switch (ImdType.Value)
                {
                    case IMDType.SmpteDin:
                        return SmpteRatioSetting;
                    case IMDType.DinDfd:
                    case IMDType.CcifDfd:
                        return null;
                    case IMDType.ModulationDistortion:
                        return ModRatioSetting;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(ImdType.Value));
                }
            }
        }

        /// <summary>
        /// Channel 0 maps to the first tone's label; any other channel maps to the second.
        /// </summary>
        public override string GetFrequencyLabel(int ch) => ch == 0 ? Frequency1Label : Frequency2Label;

        /// <summary>
        /// The frequency labels are refreshed just before the base writes the section, so the
        /// report names match the IMD type at write time rather than at construction.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            ReportSerializer.UpdateSettingLabel(Frequency1, ImdMeasurementGenerator.GetReportFrequency1Label(ImdType.Value));
            ReportSerializer.UpdateSettingLabel(Frequency2, ImdMeasurementGenerator.GetReportFrequency2Label(ImdType.Value));
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// Disposes each setting the constructor created and clears its field, then lets the base
        /// dispose its own settings.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _sweepTypeSetting.Dispose();
            _sweepTypeSetting = null;
            _freq1Setting.Dispose();
            _freq1Setting = null;
            _freq2Setting.Dispose();
            _freq2Setting = null;
            _smpteRatioSetting.Dispose();
            _smpteRatioSetting = null;
            _modRatioSetting.Dispose();
            _modRatioSetting = null;
            _splitSetting.Dispose();
            _splitSetting = null;
            base.Dispose(disposing);
        }

        protected override bool IsBitExact =>false;

        /// <summary>
        /// An enum setting that chooses the swept tone. Its listed choices and its text are the
        /// frequency names of the current IMD type, and IStringSetting exposes it as a string.
        /// </summary>
        public class ImdFrequencySweepTypeSetting : EnumSetting<ImdFrequencySweepType>, IVariableListSetting, IStringSetting
        {
            private IEnumKind_ReadOnly<IMDType> _imdType;

            public ImdFrequencySweepTypeSetting(IEnumKind_ReadWrite<ImdFrequencySweepType> sv, IEnumKind_ReadOnly<IMDType> imdType) : base(sv)
            {
                _imdType = imdType;
                // The subscription lasts until Dispose, which removes this handler.
                _imdType.ValueChanged += _imdType_ValueChanged;
            }

            /// <summary>
            /// The available names depend on the IMD type, so each change of that type is reported
            /// as a list change with empty arguments.
            /// </summary>
            private void _imdType_ValueChanged(object sender, EventArgs e)
            {
                ListChanged?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Always two names, first tone then second: IMD names for SMPTE/DIN and modulation
            /// distortion, DFD names for both DFD types. Any other type throws.
            /// </summary>
            public override string[] Values
            {
                get
                {
                    switch (_imdType.Value)
                    {
                        case IMDType.SmpteDin:
                        case IMDType.ModulationDistortion:
                            return new [] {UserModelResources.ImdFrequency1, UserModelResources.ImdFrequency2};
                        case IMDType.DinDfd:
                        case IMDType.CcifDfd:
                            return new [] {UserModelResources.DfdFrequency1, UserModelResources.DfdFrequency2};
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            /// <summary>
            /// The name is chosen by both the selected tone and the IMD type; for example, Value
            /// Frequency2 with DinDfd gives the DFD second-frequency name.
            /// </summary>
            public override string Text
            {
                get
                {
                    switch (Value)
                    {
                        case ImdFrequencySweepType.Frequency1:
                            switch (_imdType.Value)
                            {
                                case IMDType.SmpteDin:
                                case IMDType.ModulationDistortion:
                                    return UserModelResources.ImdFrequency1;
                                case IMDType.DinDfd:
                                case IMDType.CcifDfd:
                                    return UserModelResources.DfdFrequency1;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        case ImdFrequencySweepType.Frequency2:
                            switch (_imdType.Value)
                            {
                                case IMDType.SmpteDin:
                                case IMDType.ModulationDistortion:
                                    return UserModelResources.ImdFrequency2;
                                case IMDType.DinDfd:
                                case IMDType.CcifDfd:
                                    return UserModelResources.DfdFrequency2;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Either naming set is accepted whatever the current IMD type, compared ignoring
                // case under the invariant culture. For example, a DFD name entered while the type
                // is SMPTE/DIN still selects that tone. Unmatched text, null included, raises
                // UnknownEnumValue through ApiExtensions.MakeException.
                set
                {
                    if (string.Compare(value, UserModelResources.ImdFrequency1, StringComparison.InvariantCultureIgnoreCase) == 0 || string.Compare(value, UserModelResources.DfdFrequency1, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        Value = ImdFrequencySweepType.Frequency1;
                    }
                    else if (string.Compare(value, UserModelResources.ImdFrequency2, StringComparison.InvariantCultureIgnoreCase) == 0 || string.Compare(value, UserModelResources.DfdFrequency2, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        Value = ImdFrequencySweepType.Frequency2;
                    }
                    else
                    {
                        throw ApiExtensions.MakeException(APError.UnknownEnumValue);
                    }
                }
            }
            /// <summary>
            /// String access goes through Text, so both paths share the same name mapping and the
            /// same validation.
            /// </summary>
            string IStringSetting.Value
            {
                get
                {
                    return Text;
                }

                set
                {
                    Text = value;
                }
            }

            /// <summary>
            /// No file filter applies, so an empty string is returned.
            /// </summary>
            public string FileFilter=> string.Empty;

            public event EventHandler ListChanged;

            /// <summary>
            /// The null check makes a repeated Dispose skip the unsubscribe and only call the base.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (_imdType != null)
                {
                    _imdType.ValueChanged -= _imdType_ValueChanged;
                    _imdType = null;
                }
                base.Dispose(disposing);
            }
        }
    }
}
