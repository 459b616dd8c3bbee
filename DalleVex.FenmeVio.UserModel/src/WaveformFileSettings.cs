/*
 * Presents a waveform settings statevar container (`ArbWfmSettings`) as user-facing settings. The
 * constructor wraps its bit-exact, start-offset and DTS statevars in setting objects and registers
 * each one with the report. It also builds one channel-assignment setting per mapping slot, and
 * the choices each slot offers depend on the carrier channel count read from the file metadata.
 * Most reads and writes go through `InvokeServices.DoInvoke`, and every public event forwards its
 * subscriptions straight to a statevar's own event. `Dispose` releases the wrappers first and then
 * drops the container.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Reports;
using System.Collections.Generic;
using System.Globalization;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// User model view of the arbitrary waveform playback settings: channel mapping, bit-exact
    /// output, start offset and encoded stream options.
    /// </summary>
    public class WaveformFileSettings : UserModelSettingsContainer, IWaveformFileSettings
    {
        /// <summary>
        /// One wrapper per mapping slot, in slot order, so the list index matches the index
        /// `GetChannelSetting` receives.
        /// </summary>
        private readonly List<EnumSetting<WaveMultiChannelAssignment>> _channels;
        /// <summary>
        /// Not readonly because `Dispose` sets it to null.
        /// </summary>
        private ArbWfmSettings arbSettings;
        /// <summary>
        /// Unit references shared by the seconds offset setting and the `Duration` text.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;

        public WaveformFileSettings(ArbWfmSettings settings, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            arbSettings = settings;
            _unitRefs = unitRefs;
            _channels = new List<EnumSetting<WaveMultiChannelAssignment>>();
            // One channel assignment setting per output mapping slot; these are not added to the
            // report.
            for (var i = 0; i < arbSettings.WaveChannelMappings.Length; i++)
            {
                // `IncludeChannel` is passed as a method, so the current metadata's channel count
                // is checked each time the setting calls it, not fixed at construction.
                _channels.Add(new EnumSetting<WaveMultiChannelAssignment>(arbSettings.WaveChannelMappings[i],
                    IncludeChannel));
            }

            BitExactSetting = new BoolSetting(arbSettings.BitExact);
            AddSettingToReport(ReportLabel.BitExactDigitalOutput, BitExactSetting);

            // The samples wrapper is a `SamplesSetting`, so its text carries the samples unit even
            // though the property is typed `IntSetting`.
            StartOffsetInSamplesSetting = new SamplesSetting(settings.StartOffsetInSamples);
            AddSettingToReport(ReportLabel.ArbStartOffsetInSamples, StartOffsetInSamplesSetting);

            // This setting's `Unit` is reused by `Duration` to format the waveform length.
            StartOffsetInSecondsSetting = new DoubleSetting(settings.StartOffsetInSeconds, unitRefs);
            AddSettingToReport(ReportLabel.ArbStartOffsetInSeconds, StartOffsetInSecondsSetting);

            DtsTransmitRateSetting = new EnumSetting<DtsTransmitRate>(settings.DtsOutputSampleRate);
            AddSettingToReport(ReportLabel.DtsOutputRate, DtsTransmitRateSetting);

            DtsXTransmitModeSetting = new EnumSetting<DtsXPackMode>(settings.DtsXTransmitMode);
            // The DTS-X transmit mode is the DTS:X output rate, so it shares the rate's label.
            AddSettingToReport(ReportLabel.DtsOutputRate, DtsXTransmitModeSetting);
        }

        /// <summary>
        /// Offers only assignments that index a carrier channel in the loaded file; with no
        /// metadata there are zero channels and nothing is offered.
        /// </summary>
        private bool IncludeChannel(WaveMultiChannelAssignment waveCh)
        {
            // With 2 carrier channels, assignments 0 and 1 pass and 2 is excluded, matching the
            // check in `SetMultiWaveChannelAssignment`.
            return (int)waveCh < GetNumberOfWaveChannels();
        }

        public IBoolKind_ReadOnly IsActive => arbSettings.IsActive;
        public IBoolKind_ReadOnly BitExactVisible => arbSettings.BitExactVisible;
        public IBoolKind_ReadOnly LevelVisible => arbSettings.LevelVisible;

        /// <summary>
        /// Missing metadata counts as not encoded rather than throwing.
        /// </summary>
        public bool IsEncoded => InvokeServices.DoInvoke(() => arbSettings.MetaData.Value != null && arbSettings.MetaData.Value.IsEncoded);
        public bool HasWaveform => arbSettings.HasWaveform;

        /// <summary>
        /// The `&amp;&amp;` short-circuits, so the download flag is not read when there is no
        /// waveform.
        /// </summary>
        public bool RequiresDownload => HasWaveform && arbSettings.RequiresDownload.Value;

        public DalleVex.Core.BlobHandle BlobHandle => arbSettings.WfmHandle.Value;

        public IScalarKind WaveformActive => arbSettings.WfmHandle;

        public string FileName => InvokeServices.DoInvoke(() => arbSettings.FileName.Value);

        public bool HasTooManySamples => InvokeServices.DoInvoke(() => arbSettings.HasTooManySamples.Value);

        /// <summary>
        /// The text is empty unless the sample count is over the limit; `WarningsChanged` is raised
        /// by the same statevar that drives this.
        /// </summary>
        public string Warnings => HasTooManySamples ? Properties.UserModelResources.WaveformTooLong : string.Empty;

        /// <summary>
        /// Handlers go directly onto the statevar's event, so the sender they receive is the
        /// statevar, not this object.
        /// </summary>
        public event EventHandler WarningsChanged
        {
            add => arbSettings.HasTooManySamples.ValueChanged += value;
            remove => arbSettings.HasTooManySamples.ValueChanged -= value;
        }

        /// <summary>
        /// The index is not checked here; a value past the slot count throws from the list.
        /// </summary>
        internal IEnumSetting<WaveMultiChannelAssignment> GetChannelSetting(int ch) => _channels[ch];

        /// <summary>
        /// The output channel index is cast to int and used directly as the slot number.
        /// </summary>
        public WaveMultiChannelAssignment GetMultiWaveChannelAssignment(OutputChannelIndex ch) => InvokeServices.DoInvoke(() => arbSettings.WaveChannelMappings[(int)ch].Value);

        public void SetMultiWaveChannelAssignment(OutputChannelIndex ch, WaveMultiChannelAssignment assignment) =>
            InvokeServices.DoInvoke(() =>
            {
                int numWaveChannels = GetNumberOfWaveChannels();
                // Assignments are zero based, so a file with 2 channels accepts 0 and 1 and
                // rejects 2 with the channel count in the error.
                if ((int)assignment >= numWaveChannels)
                {
                    // The error carries the current channel count, which is 0 when no metadata is
                    // loaded, so then every assignment is rejected.
                    throw APError.IndexOutOfRangeForWaveAssignment.MakeException(null, new object[] { numWaveChannels });
                }
                else
                {
                    arbSettings.WaveChannelMappings[(int)ch].Value = assignment;
                }
            });

        /// <summary>
        /// Returns a one-based name: assignment 0 reads as "1".
        /// </summary>
        public string GetMultiWaveChannelAssignmentName(int ch) => InvokeServices.DoInvoke(() => ((int)arbSettings.WaveChannelMappings[ch].Value + 1).ToString(CultureInfo.InvariantCulture));

        /// <summary>
        /// The requested assignment pattern is applied across all mapping slots, using the carrier
        /// count as the range of available channels.
        /// </summary>
        public void ResetChannelAssignments(WaveformChannelAssignments setting) => InvokeServices.DoInvoke(() =>
        {
            // At least one channel is passed even when no file is loaded, so the reset has a
            // channel to assign to.
            arbSettings.WaveChannelMappings.ResetChannelAssignments(setting, Math.Max(1, GetNumberOfWaveChannels()));
        });

        public int Length => InvokeServices.DoInvoke(() => arbSettings.WaveChannelMappings.Length);

        /// <summary>
        /// Returns 0 without metadata; the channel filter, the assignment check and the reset all
        /// read it.
        /// </summary>
        public int GetNumberOfWaveChannels() => InvokeServices.DoInvoke(() => arbSettings.MetaData.Value != null ? arbSettings.MetaData.Value.GetNumCarrierChannels() : 0);

        /// <summary>
        /// Reads and writes pass through the report-registered wrapper rather than the statevar, so
        /// any handling in the wrapper applies.
        /// </summary>
        public bool BitExactDigitalOutput
        {
            get => BitExactSetting.Value;
            set => BitExactSetting.Value = value;
        }

        /// <summary>
        /// The offset in samples and the offset in seconds are separate statevars, each with its
        /// own wrapper.
        /// </summary>
        public int StartOffsetInSamples
        {
            get => StartOffsetInSamplesSetting.Value;
            set => StartOffsetInSamplesSetting.Value = value;
        }

        public double StartOffsetInSeconds
        {
            get => StartOffsetInSecondsSetting.Value;
            set => StartOffsetInSecondsSetting.Value = value;
        }

        /// <summary>
        /// Backed by the rate wrapper, which is reported under the DTS output rate label.
        /// </summary>
        public DtsTransmitRate DtsTransmitRate { get => DtsTransmitRateSetting.Value; set => DtsTransmitRateSetting.Value = value; }

        /// <summary>
        /// Backed by the DTS-X wrapper, which is reported under the same label as the rate.
        /// </summary>
        public DtsXPackMode DtsXTransmitMode { get => DtsXTransmitModeSetting.Value; set => DtsXTransmitModeSetting.Value = value; }

        /// <summary>
        /// Read straight from the container, unlike most reads in this class.
        /// </summary>
        public bool ComputedBitExact => arbSettings.ComputedBitExact.Value;

        public event EventHandler ComputedBitExactChanged
        {
            add => arbSettings.ComputedBitExact.ValueChanged += value;
            remove => arbSettings.ComputedBitExact.ValueChanged -= value;
        }

        /// <summary>
        /// Seconds are formatted in the start offset's unit; otherwise the raw sample count, e.g.
        /// "4800 samples".
        /// </summary>
        public string Duration => ShowDurationInSeconds ?
                UnitServices.GetString(_unitRefs.Value, DurationInSeconds, StartOffsetInSecondsSetting.Unit, StartOffsetInSecondsSetting.Unit) :
                string.Format($"{DurationInSamples} samples");

        /// <summary>
        /// Both duration values come from the container; `ShowDurationInSeconds` picks which one
        /// `Duration` shows.
        /// </summary>
        public int DurationInSamples => InvokeServices.DoInvoke(() => arbSettings.DurationInSamples.Value);

        public double DurationInSeconds => InvokeServices.DoInvoke(() => arbSettings.DurationInSeconds.Value);

        /// <summary>
        /// Returns an empty string when no file metadata is present, so callers never get null from
        /// the missing-metadata case.
        /// </summary>
        public string Description => InvokeServices.DoInvoke(() =>
        {
            WfmFileInfo metaData = arbSettings.MetaData.Value;
            if (metaData == null)
                return string.Empty;
            return metaData.Description;
        });

        /// <summary>
        /// This reads the mappings' own active flag, not the wrapper settings.
        /// </summary>
        public bool OutputChannelMappingsActive => arbSettings.WaveChannelMappings.Active.Value;

        public event EventHandler OutputChannelMappingsActiveChanged
        {
            add => arbSettings.WaveChannelMappings.Active.ValueChanged += value;
            remove => arbSettings.WaveChannelMappings.Active.ValueChanged -= value;
        }

        public event EventHandler AssignmentsChanged
        {
            // Raised by the mapping collection whenever a slot changes, including through
            // `ResetChannelAssignments`.
            add => arbSettings.WaveChannelMappings.MappingsChanged += value;
            remove => arbSettings.WaveChannelMappings.MappingsChanged -= value;
        }

        /// <summary>
        /// Switching this changes the `Duration` format from sample count to seconds.
        /// </summary>
        public bool ShowDurationInSeconds
        {
            get => InvokeServices.DoInvoke(() => arbSettings.ShowDurationInSeconds.Value);
            set => InvokeServices.DoInvoke(() => arbSettings.ShowDurationInSeconds.Value = value);
        }

        public event EventHandler ShowDurationInSecondsChanged
        {
            add => arbSettings.ShowDurationInSeconds.ValueChanged += value;
            remove => arbSettings.ShowDurationInSeconds.ValueChanged -= value;
        }

        /// <summary>
        /// Checks the handle's active state under the public rule type.
        /// </summary>
        public bool WfmHandleActiveExternal() => WfmHandleActive(ActiveRuleType.Public);
        public bool WfmHandleActive(ActiveRuleType ruleType) => arbSettings.WfmHandle.IsActive(ruleType);

        public event EventHandler WfmHandleActiveChanged
        {
            add => arbSettings.WfmHandle.ActiveChanged += value;
            remove => arbSettings.WfmHandle.ActiveChanged -= value;
        }

        public event EventHandler WfmHandleChanged
        {
            add => arbSettings.WfmHandle.ValueChanged += value;
            remove => arbSettings.WfmHandle.ValueChanged -= value;
        }

        /// <summary>
        /// Forwards the container's playback flag; change notices come from
        /// `PlaybackSettingsActiveChanged`.
        /// </summary>
        public bool PlaybackSettingsActive => arbSettings.PlaybackActive.Value;

        public event EventHandler PlaybackSettingsActiveChanged
        {
            add => arbSettings.PlaybackActive.ValueChanged += value;
            remove => arbSettings.PlaybackActive.ValueChanged -= value;
        }

        /// <summary>
        /// Tied to the metadata statevar, so any new file metadata raises it, not only a changed
        /// description.
        /// </summary>
        public event EventHandler DescriptionChanged
        {
            add => arbSettings.MetaData.ValueChanged += value;
            remove => arbSettings.MetaData.ValueChanged -= value;
        }

        /// <summary>
        /// Each wrapper is disposed and its property set to null before the container reference is
        /// dropped and the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Channel wrappers are released first and the list emptied, so `GetChannelSetting`
            // fails after disposal.
            foreach (var w in _channels)
                w.Dispose();
            _channels.Clear();
            BitExactSetting.Dispose();
            BitExactSetting = null;

            StartOffsetInSamplesSetting.Dispose();
            StartOffsetInSamplesSetting = null;


            StartOffsetInSecondsSetting.Dispose();
            StartOffsetInSecondsSetting = null;

            DtsTransmitRateSetting.Dispose();
            DtsTransmitRateSetting = null;

            DtsXTransmitModeSetting.Dispose();
            DtsXTransmitModeSetting = null;

            // The statevar container is dropped after the wrappers are disposed; members that read
            // arbSettings fail after disposal.
            arbSettings = null;

            // The base cleanup runs last, after the settings registered with it have been disposed
            // here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The file name row is written only when a waveform is present.
        /// </summary>
        internal override void SerializeReportSettings(ReportSection section)
        {
            // The input file name row comes before the settings header and rows written by the
            // base class.
            if (HasWaveform)
                section.AddSetting(ReportLabel.ArbInputFile, FileName);
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// The setters are private so that only `Dispose` can clear them; the getters expose the
        /// wrappers themselves.
        /// </summary>
        public BoolSetting BitExactSetting { get; private set; }
        public DoubleSetting StartOffsetInSecondsSetting { get; private set; }
        /// <summary>
        /// Holds the `SamplesSetting` created in the constructor.
        /// </summary>
        public IntSetting StartOffsetInSamplesSetting { get; private set; }
        public EnumSetting<DtsTransmitRate> DtsTransmitRateSetting { get; private set; }
        public EnumSetting<DtsXPackMode> DtsXTransmitModeSetting { get; private set; }

        /// <summary>
        /// Integer setting whose text carries the samples unit, e.g. "100" displays as "100
        /// samples".
        /// </summary>
        private class SamplesSetting : IntSetting
        {
            /// <summary>
            /// Wraps the samples statevar so the text form adds and accepts the unit.
            /// </summary>
            public SamplesSetting(IIntKind_ReadWrite sv)
                : base(sv)
            {
            }

            public override string Text
            {
                // Appends one space and the unit word to the base text.
                get { return base.Text + " " + UserModelResources.SamplesUnit; }
                set
                {
                    try
                    {
                        // Text with a space is split and the first word parsed; a second word must
                        // match the unit, ignoring case, so "100 samples" passes and "100 ms"
                        // fails.
                        if (value.Contains(" "))
                        {
                            // "100 samples" splits into "100" and "samples"; "100 " gives an empty
                            // second part, so no unit check runs and "100" is parsed.
                            var data = value.Split(' ');
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                // The `true` argument makes the comparison ignore case, so "100
                                // SAMPLES" is accepted.
                                if (string.Compare(data[1], UserModelResources.SamplesUnit, true) != 0)
                                {
                                    throw CoreError.IncorrectValue.MakeException().ToAPException();
                                }
                            }
                            // Only the first part is parsed; a third word such as "100 samples x"
                            // is ignored.
                            base.Text = data[0];
                        }
                        else if (value.Contains(UserModelResources.SamplesUnit))
                        {
                            // Unit written without a space: "100samples" is cut to "100" before
                            // parsing.
                            base.Text = value.Substring(0, value.IndexOf(UserModelResources.SamplesUnit));
                        }
                        else if (int.TryParse(value, out var chk))
                        {
                            // A bare integer is assigned as a value directly, skipping the base
                            // text parser.
                            base.Value = chk;
                        }
                        else
                        {
                            // Text that has no space, no unit and is not an integer, such as
                            // "abc", is rejected here.
                            throw APError.InvalidData.MakeException();
                        }
                    }
                    catch (APException aex)
                    {
                        // `APException` errors are reported and not rethrown, so a bad entry
                        // leaves the caller running; other exception types propagate.
                        ErrorService.ReportError(aex, false);
                    }
                }
            }
        }
    }
}
