namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Drawing;

    using DalleVex.API;
    using DalleVex.Common;
    using DalleVex.Om;
    using DalleVex.FenmeVio.State;
    using DalleVex.Om.Common;
    using DalleVex.Core;


    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.Om.DigitalMetaData;

    /// <summary>
    /// Used to set the hdmi audio info frame.
    /// </summary>
    public class HdmiAudioInfoFrameSettings : MarshalByRefObject, IHdmiAudioInfoFrameSettings, IDisposable
    {
        #region private members
        /// <summary>
        /// The port
        /// </summary>
        private readonly IHdmiOutputAdapter hdmiOutput;
        /// <summary>
        /// The auto setting object
        /// </summary>
        private BoolSetting autoSetting;

        /// <summary>
        /// indicatings if this settings has been disposed.
        /// </summary>
        private bool disposed;
        #endregion
        #region constructors
        /// <summary>
        /// Constructor for the audio info frame settings
        /// </summary>
        /// <param name="hdmiOutput">The hdmi output the settings are being made for</param>
        internal HdmiAudioInfoFrameSettings(IHdmiOutputAdapter hdmiOutput)
        {
            this.hdmiOutput = hdmiOutput;
            // The BoolSetting is created here and released in Dispose, so this object owns it.
            this.autoSetting = new BoolSetting(hdmiOutput.AutoAudioInfoFrame);
        }
        #endregion
        #region public properties
        /// <summary>
        /// Gets whether the hdmi audio info frame has any signal attached to the stimulus node
        /// </summary>
        public bool Active
        {
            // Reports activity for the generator side only.
            get { return hdmiOutput.AudioInfoFrame.IsActive(ActiveRuleType.Generator); }
        }

        /// <summary>
        /// Serialize simple settings to a report section
        /// </summary>
        /// <param name="section">target section</param>
        public void SerializeReportSettings(ReportSection section)
        {
            // In auto mode only the chosen speaker allocation is reported, under the Auto label.
            // Otherwise there is one "Name:" entry per AudioInfoFrameBits field, decoded from the
            // current frame.
            if (this.Auto)
            {
                section.AddSetting(ReportLabel.Auto, null, ResourceService.GetString(hdmiOutput.SpeakerAllocation.Value), null);
            }
            else
            {
                AudioInfoFrameValues metaData = new AudioInfoFrameValues(hdmiOutput.AudioInfoFrame.Value);
                foreach (AudioInfoFrameBits field in Enum.GetValues(typeof(AudioInfoFrameBits)))
                {
                    section.AddSetting(field, String.Format("{0}:", ResourceService.GetString(field)), metaData.GetDecodedValue(field), null);
                }
            }
        }

        /// <summary>
        /// When true, the info frame is chosen automatically.
        /// When false, the info frame values set by the user are used.
        /// </summary>
        public bool Auto
        {
            get { return this.autoSetting.Value; }
            set { this.autoSetting.Value = value; }
        }

        /// <summary>
        /// Returns the setting object behind the behind the auto property.
        /// </summary>
        public ISetting AutoSetting 
        { 
            get { return this.autoSetting; } 
        }

        /// <summary>
        /// The speaker allocation setting.
        /// </summary>
        public HdmiSpeakerAllocation SpeakerAllocation
        {
            // Read from the adapter's own value; the setter still writes through the frame bytes.
            get { return InvokeServices.DoInvoke(() => this.hdmiOutput.SpeakerAllocation.Value); }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.SpeakerAllocation, (int)value)); }
        }

        /// <summary>
        /// An event which fires when the SpeakerAllocation property changes
        /// </summary>
        public event EventHandler SpeakerAllocationChanged
        {
            // Handlers are attached to the adapter's value, not to this object, so they must be
            // removed with the same delegate to be released.
            add { this.hdmiOutput.SpeakerAllocation.ValueChanged += value; }
            remove { this.hdmiOutput.SpeakerAllocation.ValueChanged -= value; }
        }

        /// <summary>
        /// Returns any warning message associated with the hdmi output and its speaker allocation.
        /// </summary>
        public string SpeakerAllocationWarning { get { return ResourceService.GetString(hdmiOutput.SpeakerAllocationWarning.Value); } }


        /// <summary>
        /// The infoframe as bytes.
        /// </summary>
        public byte[] InfoFrameBytes
        {
            // Returns a copy, so a caller editing the returned array does not change the stored
            // frame.
            get { return (byte[])InvokeServices.DoInvoke(() => this.hdmiOutput.AudioInfoFrame.Value.Clone()); }
            set { InvokeServices.DoInvoke(() => this.hdmiOutput.AudioInfoFrame.Value = value); }
        }

        /// <summary>
        /// An event which fires when the InfoFrameBytes property changes
        /// </summary>
        public event EventHandler InfoFrameBytesChanged
        {
            // Same forwarding as SpeakerAllocationChanged: handlers live on the adapter's frame
            // value.
            add { this.hdmiOutput.AudioInfoFrame.ValueChanged += value; }
            remove { this.hdmiOutput.AudioInfoFrame.ValueChanged -= value; }
        }

        /// <summary>
        /// Maps a field back to an enum member by text, not by number: the decoded field string is
        /// compared with each member's resource string. Every member's resource text must match
        /// GetDecodedValue exactly. The first match wins, and no match throws.
        /// </summary>
        private static EnumType GetFieldValue<EnumType>(byte[] data, Enum field)
            where EnumType : struct
        {
            AudioInfoFrameValues frame = new AudioInfoFrameValues(data);
            string descriptiveName = frame.GetDecodedValue(field);
            foreach (object i in Enum.GetValues(typeof(EnumType)))
            {
                if (ResourceService.GetString((Enum)i) == descriptiveName)
                {
                    return (EnumType)i;
                }
            }
            throw new Exception("Invalid field value");
        }

        /// <summary>
        /// Read-modify-write on the whole frame: copy the current bytes, change one field, then
        /// store the full array back, so the other fields keep their current values. Writing the
        /// frame back in one assignment is what any AudioInfoFrame.ValueChanged handler sees.
        /// </summary>
        private void SetFieldValue(AudioInfoFrameBits field, int value)
        {
            // Make a copy of the latest data from TelviRix.
            //
            AudioInfoFrameValues frame = new AudioInfoFrameValues(this.hdmiOutput.AudioInfoFrame.Value);

            // Set new value and construct a byte[] to tell TelviRix about the new frame.
            //
            frame.SetValue(field, value);
            // The enum's numeric value is what ends up in the frame, so the setters' (int) casts
            // only work while enum values equal the field codes.
            this.hdmiOutput.AudioInfoFrame.Value = frame.GetBytes();
        }

        /// <summary>
        /// CEA coding type.
        /// </summary>
        public AudioInfoFrameCodingType CodingType
        {
            get 
            {
                return InvokeServices.DoInvoke(() => 
                    GetFieldValue<AudioInfoFrameCodingType>( hdmiOutput.AudioInfoFrame.Value, 
                                                             AudioInfoFrameBits.CodingType)); }
            set 
            {InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.CodingType, (int)value)); }
        }

        /// <summary>
        /// Number of channels in the audio stream.
        /// </summary>
        public AudioInfoFrameChannelCount ChannelCount
        {
            // Unlike CodingType and the other fields, this is read from the adapter's own value
            // rather than decoded from the frame bytes.
            get { return InvokeServices.DoInvoke(() => this.hdmiOutput.ChannelCount.Value); }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.ChannelCount, (int)value)); }
        }

        /// <summary>
        /// Sampling frequency of the audio stream.
        /// </summary>
        public AudioInfoFrameSamplingFrequency SamplingFrequency
        {
            get {
                return InvokeServices.DoInvoke(() => 
                    GetFieldValue<AudioInfoFrameSamplingFrequency>(
                        hdmiOutput.AudioInfoFrame.Value, 
                        AudioInfoFrameBits.SamplingFrequency)); }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.SamplingFrequency, (int)value)); }
        }

        /// <summary>
        /// Size of audio samples.
        /// </summary>
        public AudioInfoFrameSampleSize SampleSize
        {
            get {
                return InvokeServices.DoInvoke(() =>
                    GetFieldValue<AudioInfoFrameSampleSize>(
                        hdmiOutput.AudioInfoFrame.Value,
                        AudioInfoFrameBits.SampleSize));
            }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.SampleSize, (int)value)); }
        }

        /// <summary>
        /// Dynamic range of audio stream.
        /// </summary>
        public AudioInfoFrameLevelShiftValue LevelShift
        {
            get {
                return InvokeServices.DoInvoke(() =>
                    GetFieldValue<AudioInfoFrameLevelShiftValue>(
                        hdmiOutput.AudioInfoFrame.Value,
                        AudioInfoFrameBits.LevelShift));
            }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.LevelShift, (int)value)); }
        }

        /// <summary>
        /// Indicates whether downmixing of the audio stream is inhibited.
        /// </summary>
        public AudioInfoFrameInhibitDownmixFlag Downmix
        {
            get {
                return InvokeServices.DoInvoke(() =>
                    GetFieldValue<AudioInfoFrameInhibitDownmixFlag>(
                        hdmiOutput.AudioInfoFrame.Value,
                        AudioInfoFrameBits.Downmix));
            }
            set { InvokeServices.DoInvoke(() => this.SetFieldValue(AudioInfoFrameBits.Downmix, (int)value)); }
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Dispose the settings object. You are advised to call Dispose explicitly before the program exits.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the info frame settings, making sure to clean up the auto setting
        /// </summary>
        /// <param name="disposing">Whether dispose has been called explicitly</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second call does nothing once disposed is set. The auto setting is released only
            // on an explicit Dispose.
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.autoSetting.Dispose();
                    this.autoSetting = null;
                    this.disposed = true;
                }
            }
        }

        #endregion
    }
}
