/*
 * Exposes the HDMI output options of a signal path: audio format, video resolution, frame rate,
 * colour depth, pass-through, HDCP encryption and CEC logical address, each a setting wrapper over
 * a context.Hdmi2Output state variable. Status bits and metadata are handed off to one
 * HdmiOutputMetadata object. The frame-rate and colour-depth settings receive predicates that read
 * the current VideoResolution, and for colour depth also FrameRate, so which items count as
 * selectable follows the resolution and rate. SaveEdid reads the connected display's EDID from the
 * statebase. The report writes the base settings first and shows the resolution, frame rate and
 * colour depth only when pass-through is off.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using ResStrings = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// HDMI 2.0 output settings
    /// </summary>
    public class Hdmi2OutputSettings : DigitalOutputSettings, IHdmi2OutputSettings
    {
        /// <summary>
        /// Audio Format Setting
        /// </summary>
        public EnumSetting<HdmiAudioFormat> AudioFormatSetting { get; }

        /// <summary>
        /// Color Depth setting
        /// </summary>
        public EnumSetting<HdmiColorDepth> ColorDepthSetting { get; }

        /// <summary>
        /// VideoResolution Setting
        /// </summary>
        public EnumSetting<HdmiVideoResolution> VideoResolutionSetting { get; }

        /// <summary>
        /// FrameRate Setting
        /// </summary>
        public EnumSetting<HdmiFrameRate> FrameRateSetting { get; }

        /// <summary>
        /// EnableHdcpEncryption setting
        /// </summary>
        public BoolSetting EnableHdcpEncryptionSetting { get; }

        /// <summary>
        /// Logical Addr Setting
        /// </summary>
        public EnumSetting<CecDeviceType> CecLogicalAddressSetting { get; }

        /// <summary>
        /// PassThrough setting
        /// </summary>
        public BoolSetting PassThroughSetting { get; }

        /// <summary>
        /// PassThrough setting
        /// </summary>
        public bool PassThrough
        {
            get { return PassThroughSetting.Value; }
            set { PassThroughSetting.Value = value; }
        }

        /// <summary>
        /// Audio format
        /// </summary>
        public HdmiAudioFormat AudioFormat
        {
            get { return AudioFormatSetting.Value; }
            set { AudioFormatSetting.Value = value; }
        }

        /// <summary>
        /// Color depth
        /// </summary>
        public HdmiColorDepth ColorDepth
        {
            get { return ColorDepthSetting.Value; }
            set
            {
                // Select is refused here with an InvalidParameter error; any other value is passed
                // to the setting unchanged.
                if (value == HdmiColorDepth.Select)
                {
                    throw APError.InvalidParameter.MakeException();
                }
                ColorDepthSetting.Value = value;
            }
        }

        /// <summary>
        /// Logical Addr
        /// </summary>
        public CecDeviceType CecLogicalAddress
        {
            get { return CecLogicalAddressSetting.Value; }
            set { CecLogicalAddressSetting.Value = value; }
        }

        /// <summary>
        /// Saves the EDID of the connected display.
        /// </summary>
        public void SaveEdid(string fileName)
            => InvokeServices.DoInvoke(() =>
            {
                // Read from the statebase rather than from the setup context. A null value becomes
                // an empty array, so the file is still created, or truncated, with zero bytes.
                var edidDataSource = OmManager.Instance.Statebase.EdidDataSource;
                System.IO.File.WriteAllBytes(fileName, edidDataSource.Value ?? Array.Empty<byte>());
            });

        /// <summary>
        /// Indicates whether to automatically calculate or manually program the status bits
        /// </summary>
        public bool AutoStatusBits
        {
            // Auto status bits and the status-bit values are both stored in OutputMetadata.
            get { return OutputMetadata.AutoStatusBits; }
            set { OutputMetadata.AutoStatusBits = value; }
        }

        /// <summary>        
        /// Gets a reference to the combination of channel A and B status bits.
        /// </summary>
        public IDigitalOutputStatusBitsSettings StatusBits
        {
            get { return OutputMetadata.StatusBits; }
        }

        /// <summary>
        /// VideoResolution
        /// </summary>
        public HdmiVideoResolution VideoResolution
        {
            get { return VideoResolutionSetting.Value; }
            set { VideoResolutionSetting.Value = value; }
        }

        /// <summary>
        /// FrameRate 
        /// </summary>
        public HdmiFrameRate FrameRate
        {
            get { return FrameRateSetting.Value; }
            set { FrameRateSetting.Value = value; }
        }

        /// <summary>
        /// EnableHdcpEncryption	
        /// </summary>
        public bool EnableHdcpEncryption
        {
            get { return EnableHdcpEncryptionSetting.Value; }
            set { EnableHdcpEncryptionSetting.Value = value; }
        }

        /// <summary>
        /// Gets a reference to the combination of the AudioInfoFrame, Speaker Allocation DataBlock, and the Vendor Specific DataBlock.
        /// </summary>
        public IHdmiOutputMetadata Metadata
        {
            // Returns the same object as OutputMetadata, typed as the interface.
            get { return OutputMetadata; }
        }

        /// <summary>
        /// Gets a reference to the combination of channel A and B metadata.
        /// </summary>
        public HdmiOutputMetadata OutputMetadata
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates an instance of this object
        /// </summary>
        public Hdmi2OutputSettings(SignalPathSetupContext context)
            : base(context)
        {
            // VideoResolutionSetting is assigned before the frame-rate and colour-depth settings,
            // whose predicates read it, and FrameRateSetting is assigned before ColorDepthSetting,
            // whose predicate also reads FrameRate; a predicate evaluated before those settings
            // exist would dereference null.
            AudioFormatSetting = new EnumSetting<HdmiAudioFormat>(context.Hdmi2Output.AudioFormat, null);
            VideoResolutionSetting = new EnumSetting<HdmiVideoResolution>(context.Hdmi2Output.VideoResolution, null);
            FrameRateSetting = new EnumSetting<HdmiFrameRate>(context.Hdmi2Output.FrameRate, IsSelectableFrameRate);
            ColorDepthSetting = new EnumSetting<HdmiColorDepth>(context.Hdmi2Output.ColorDepth, IsSelectableColorDepth);
            PassThroughSetting = new BoolSetting(context.Hdmi2Output.PassThrough);
            EnableHdcpEncryptionSetting = new BoolSetting(context.Hdmi2Output.EnableHdcpEncryption);
            CecLogicalAddressSetting = new EnumSetting<CecDeviceType>(context.Hdmi2Output.LogicalAddr, null);
            // The metadata is built from the same Hdmi2Output state and the context's computed
            // professional mode.
            OutputMetadata = new HdmiOutputMetadata(context.Hdmi2Output, context.ComputedProfessionalMode);
        }

        /// <summary>
        /// Serializes report settings.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            // Base-class settings come first in the report section, before the HDMI-specific
            // lines.
            base.SerializeReportSettings(section);


            /* EDID Status: */
            section.AddSetting(ResStrings.EdidStatus_Label,
                OmManager.Instance.Statebase.EdidStatusSource.Value.GetString());

            /* Audio Format */
            section.AddSetting(ResStrings.AudioFormat_Label, AudioFormatSetting.Text);

            // In pass-through mode one fixed pass-through line replaces the resolution, frame-rate
            // and colour-depth lines.
            if (PassThrough)
            {
                /* VideoPassThrough */
                section.AddSetting(ResStrings.VideoPassThroughMode_Label, UserModelResources.VideoPassThrough);
            }
            else
            {
                /* VideoResolution */
                section.AddSetting(ResStrings.VideoResolution_Label, VideoResolutionSetting.Text);
                /* FrameRate */
                section.AddSetting(ResStrings.FrameRate_Label, FrameRateSetting.Text);
                /* ColorDepth */
                section.AddSetting(ResStrings.ColorDepth_Label, ColorDepthSetting.Text);
            }
            /* CecLogicalAddress */
            section.AddSetting(ResStrings.HdmiCECLogicalAddress_Label, CecLogicalAddressSetting.Text);
            /* EnableHdcpEncryption */
            section.AddSetting(ResStrings.HdcpEncryptionEnabled_Label,
                EnableHdcpEncryption ? UserModelResources.Yes : UserModelResources.No);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            // Releases each wrapper and the metadata, then the base class; the properties keep
            // their references after disposal.
            AudioFormatSetting.Dispose();
            ColorDepthSetting.Dispose();
            VideoResolutionSetting.Dispose();
            FrameRateSetting.Dispose();
            PassThroughSetting.Dispose();
            EnableHdcpEncryptionSetting.Dispose();
            CecLogicalAddressSetting.Dispose();
            OutputMetadata.Dispose();
            base.Dispose();
        }


        #region Helper methods. These are used to select some items.

        /// <summary>
        /// Frame-rate predicate keyed on the current resolution: HD 720 and 1080 allow only Four,
        /// UHD 2160 allows Three or Four, both SMPTE 4K parts and CVT 1080 allow every rate, CVT 4K
        /// allows Zero through Four, and any other resolution allows none. For example, at
        /// dataUhd2160, Five is not selectable but Three is.
        /// </summary>
        private bool IsSelectableFrameRate(HdmiFrameRate frameRate)
        {
            switch (VideoResolution)
            {
                case HdmiVideoResolution.dataHd720:
                    return frameRate == HdmiFrameRate.Four;
                case HdmiVideoResolution.dataHd1080:
                    return frameRate == HdmiFrameRate.Four;
                case HdmiVideoResolution.dataUhd2160:
                    return frameRate == HdmiFrameRate.Three || frameRate == HdmiFrameRate.Four;
                case HdmiVideoResolution.dataUhd2160Smpte4kAPart3:
                    return true;
                case HdmiVideoResolution.dataUhd2160Smpte4kAPart4:
                    return true;
                case HdmiVideoResolution.dataCvt1080:
                    return true;
                case HdmiVideoResolution.dataCvt4K:
                    return frameRate == HdmiFrameRate.Zero || frameRate == HdmiFrameRate.One ||
                           frameRate == HdmiFrameRate.Two || frameRate == HdmiFrameRate.Three ||
                           frameRate == HdmiFrameRate.Four;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Colour-depth predicate keyed on the current resolution and, for two resolutions, on the
        /// frame rate. HD 720, HD 1080, UHD 2160 and SMPTE 4K part 3 allow only Eight; CVT 4K
        /// allows Eight or Ten at any rate; any other resolution allows none.
        /// </summary>
        private bool IsSelectableColorDepth(HdmiColorDepth colorDepth)
        {
            switch (VideoResolution)
            {
                case HdmiVideoResolution.dataHd720:
                    return colorDepth == HdmiColorDepth.Eight;
                case HdmiVideoResolution.dataHd1080:
                    return colorDepth == HdmiColorDepth.Eight;
                case HdmiVideoResolution.dataUhd2160:
                    return colorDepth == HdmiColorDepth.Eight;
                case HdmiVideoResolution.dataUhd2160Smpte4kAPart3:
                    return colorDepth == HdmiColorDepth.Eight;
                case HdmiVideoResolution.dataUhd2160Smpte4kAPart4:
                    // SMPTE 4K part 4 and CVT 1080 allow Ten as well as Eight only at frame rate
                    // Five or Six. For example, at dataCvt1080, Ten is selectable at Five but not
                    // at Four.
                    switch (FrameRate)
                    {
                        case HdmiFrameRate.Five:
                            return colorDepth == HdmiColorDepth.Eight || colorDepth == HdmiColorDepth.Ten;
                        case HdmiFrameRate.Six:
                            return colorDepth == HdmiColorDepth.Eight || colorDepth == HdmiColorDepth.Ten;
                        default:
                            return colorDepth == HdmiColorDepth.Eight;
                    }
                case HdmiVideoResolution.dataCvt1080:
                    switch (FrameRate)
                    {
                        case HdmiFrameRate.Five:
                            return colorDepth == HdmiColorDepth.Eight || colorDepth == HdmiColorDepth.Ten;
                        case HdmiFrameRate.Six:
                            return colorDepth == HdmiColorDepth.Eight || colorDepth == HdmiColorDepth.Ten;
                        default:
                            return colorDepth == HdmiColorDepth.Eight;
                    }
                case HdmiVideoResolution.dataCvt4K:
                    switch (colorDepth)
                    {
                        case HdmiColorDepth.Eight:
                            return true;
                        case HdmiColorDepth.Ten:
                            return true;
                        default:
                            return false;
                    }
                default:
                    return false;
            }
        }
        #endregion
    }
}
