using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using System.Drawing;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Exposes a settings which control aspects of the output of digital audio. These
	/// will normally be on the output of the analyzer.
	/// </summary>
	public class HdmiOutputSettings : DigitalOutputSettings, API.IHdmiOutputSettings
	{
		/// <summary>
		/// The base constructor creates the shared digital settings before the HDMI settings below
		/// are built.
		/// </summary>
		internal HdmiOutputSettings( SignalPathSetupContext context)
			: base(context)
		{
			VideoFormatSetting = new EnumSetting<HdmiVideoFormat>(context.HdmiOutput.VideoFormat);
			PassThroughSetting = new BoolSetting(context.HdmiOutput.PassThrough);
			EnableHdcpEncryptionSetting = new BoolSetting(context.HdmiOutput.EnableHdcpEncryption);
			VideoColorSetting = new ARGBColorSetting(context.HdmiOutput.VideoColor);
			ColorDepthSetting = new EnumSetting<HdmiColorDepth>(context.HdmiOutput.ColorDepth);
			AudioFormatSetting = new EnumSetting<HdmiAudioFormat>(context.HdmiOutput.AudioFormat);
			// HDMI metadata also uses the computed professional mode from the context.
			OutputMetadata = new HdmiOutputMetadata(context.HdmiOutput, context.ComputedProfessionalMode);
			// When UseSwVal is set, the N and CTS values below replace the automatic ones.
			HdmiOverrideNCtsSetting = new BoolSetting(context.HdmiOutput.UseSwVal);
			HdmiOverrideNSetting = new IntSetting(context.HdmiOutput.SwNVal);
			HdmiOverrideCtsSetting = new IntSetting(context.HdmiOutput.SwCtsVal);
			CecLogicalAddressSetting = new EnumSetting<CecDeviceType>(context.HdmiOutput.LogicalAddr);
			VerifyDdcInSequenceSetting = new BoolSetting(context.VerifyDdc);
		}

		/// <summary>
		/// HDMI audio format setting
		/// </summary>
		public EnumSetting<HdmiAudioFormat> AudioFormatSetting { get; private set; }

		/// <summary>
		/// HDMI video format setting
		/// </summary>
		public EnumSetting<HdmiVideoFormat> VideoFormatSetting { get; private set; }

		/// <summary>
		/// HDMI pass through setting
		/// </summary>
		public BoolSetting PassThroughSetting { get; private set; }

		/// <summary>
		/// HDMI encrypt setting
		/// </summary>
		public BoolSetting EnableHdcpEncryptionSetting { get; private set; }

		/// <summary>
		/// Audio format
		/// </summary>
		public API.HdmiAudioFormat AudioFormat { get { return AudioFormatSetting.Value; } set { AudioFormatSetting.Value = value; } }

		/// <summary>
		/// Video format
		/// </summary>
		public API.HdmiVideoFormat VideoFormat { get { return VideoFormatSetting.Value; } set { VideoFormatSetting.Value = value; } }

		/// <summary>
		/// Pass through the video signal?
		/// </summary>
		public bool PassThrough { get { return PassThroughSetting.Value; } set { PassThroughSetting.Value = value; } }

		/// <summary>
		/// Encrypt?
		/// </summary>
		public bool EnableHdcpEncryption { get { return EnableHdcpEncryptionSetting.Value; } set { EnableHdcpEncryptionSetting.Value = value; } }

		/// <summary>
		/// Video color setting
		/// </summary>
		public ARGBColorSetting VideoColorSetting { get; private set; }

		/// <summary>
		/// Color depth setting
		/// </summary>
		public EnumSetting<API.HdmiColorDepth> ColorDepthSetting { get; private set; }

		/// <summary>
		/// Output audio metadata
		/// </summary>
		public HdmiOutputMetadata OutputMetadata { get; private set; }

		/// <summary>
		/// HDMI N/CTS override setting
		/// </summary>
		public BoolSetting HdmiOverrideNCtsSetting { get; private set; }

		/// <summary>
		/// HDMI N override
		/// </summary>
		public IntSetting HdmiOverrideNSetting { get; private set; }

		/// <summary>
		/// hdmi CTS override
		/// </summary>
		public IntSetting HdmiOverrideCtsSetting { get; private set; }

		/// <summary>
		/// The CEC logical address setting
		/// </summary>
		public EnumSetting<CecDeviceType> CecLogicalAddressSetting { get; private set; }

		/// <summary>
		/// Output audio metadata
		/// </summary>
		public API.IHdmiOutputMetadata Metadata => OutputMetadata;

		/// <summary>
		/// Video Color
		/// </summary>
		public Color VideoColor { get { return Color.FromArgb(VideoColorSetting.Value); } set { VideoColorSetting.Value = value.ToArgb(); } }

		/// <summary>
		/// Color Depth
		/// </summary>
		public HdmiColorDepth ColorDepth { get { return ColorDepthSetting.Value; } set { ColorDepthSetting.Value = value; } }

		/// <summary>
		/// Use override N CTS values
		/// </summary>
		public bool OverrideNCts { get { return HdmiOverrideNCtsSetting.Value; } set { HdmiOverrideNCtsSetting.Value = value; } }

		/// <summary>
		/// HDMI N override value
		/// </summary>
		public int OverrideNValue { get { return HdmiOverrideNSetting.Value; } set { HdmiOverrideNSetting.Value = value; } }

		/// <summary>
		/// HDMI CTS override value
		/// </summary>
		public int OverrideCtsValue { get { return HdmiOverrideCtsSetting.Value; } set { HdmiOverrideCtsSetting.Value = value; } }

		/// <summary>
		/// Edid for connected display.
		/// </summary>
		public byte[] SinkEdid { get { return InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.EdidDataSource.Value ?? new byte[0]); } }

		/// <summary>
		/// True if there is a valid EDID for the sink.
		/// </summary>
		public bool IsSinkEdidValid { get { return InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.EdidDataSource.Value != null); } }

		/// <summary>
		/// CEC Logical Address
		/// </summary>
		public API.CecDeviceType CecLogicalAddress { get { return CecLogicalAddressSetting.Value; } set { CecLogicalAddressSetting.Value = value; } }

		/// <summary>
		/// Verify that the HDMI EDID and TransmitAudioDescriptor succeeds before playing the signal
		/// </summary>
		public BoolSetting VerifyDdcInSequenceSetting { get; private set; }

		/// <summary>
		/// Verify that the HDMI EDID and TransmitAudioDescriptor succeeds before playing the signal
		/// </summary>
		public bool VerifyDdcInSequence { get { return VerifyDdcInSequenceSetting.Value; } set { VerifyDdcInSequenceSetting.Value = value; } }

		/// <inheritdoc />
		public override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);
			// The EDID status is read from global state, not from this object's context.
			section.AddSetting(ReportLabel.SinkEdidStatus, ResourceService.GetString(OmManager.Instance.Statebase.EdidStatusSource.Value));
			section.AddSetting(ReportLabel.AudioFormat, AudioFormatSetting.Text);
			OutputMetadata.SerializeReportSettings(section);
			// Under pass-through the video comes from the source, so format, color depth and HDCP
			// are left out and a single pass-through line replaces them.
			if (PassThrough)
			{
				section.AddSetting(ReportLabel.VideoFormat, UserModelResources.VideoPassThrough);
			}
			else
			{
				section.AddSetting(ReportLabel.VideoFormat, VideoFormatSetting.Text);
				section.AddSetting(ReportLabel.ColorDepth, ColorDepthSetting.Text);
				section.AddSetting(ReportLabel.EnableHDCP, EnableHdcpEncryption ? UserModelResources.Yes : UserModelResources.No);
			}
		}

		/// <inheritdoc />
		public override void Dispose()
		{
			// Dispose works like the base class: it cannot be called twice, and base.Dispose runs
			// last.
			VideoFormatSetting.Dispose(); VideoFormatSetting = null;
			PassThroughSetting.Dispose(); PassThroughSetting = null;
			EnableHdcpEncryptionSetting.Dispose(); EnableHdcpEncryptionSetting = null;
			VideoColorSetting.Dispose(); VideoColorSetting = null;
			ColorDepthSetting.Dispose(); ColorDepthSetting = null;
			AudioFormatSetting.Dispose(); AudioFormatSetting = null;
			OutputMetadata.Dispose(); OutputMetadata = null;
			HdmiOverrideNCtsSetting.Dispose(); HdmiOverrideNCtsSetting = null;
			HdmiOverrideNSetting.Dispose(); HdmiOverrideNSetting = null;
			HdmiOverrideCtsSetting.Dispose(); HdmiOverrideCtsSetting = null;
			CecLogicalAddressSetting.Dispose(); CecLogicalAddressSetting = null;
			VerifyDdcInSequenceSetting.Dispose(); VerifyDdcInSequenceSetting = null;
			base.Dispose();
		}
	}
}
