using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using System;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Exposes a settings which control aspects of the output of digital audio. These
	/// will normally be on the output of the analyzer.
	/// </summary>
	public class DigitalOutputSettings : MarshalByRefObject, API.IDigitalOutputSettings, IDisposable
	{
		/// <summary>
		/// Protected because only the SPDIF and HDMI subclasses build this object, each passing its
		/// own setup context.
		/// </summary>
		protected DigitalOutputSettings( SignalPathSetupContext context)
		{
			// IsSampleRate marks this double as a sample rate, which affects how its text and
			// units are shown.
			OutputSampleRateSetting = new DoubleSetting(context.OutputSampleRate, context.UnitReferences) { IsSampleRate=true };
			OutputBitDepthSetting = new IntSetting(context.DigitalOutputBitDepth);
			OutputDitherSetting = new BoolSetting(context.DigitalOutputDither);
			OutputValiditySetting = new EnumSetting<API.ValidityBitType>(context.DigitialOutputValidity);
			OutputValiditySettingB = new EnumSetting<API.ValidityBitType>(context.DigitialOutputValidityB);
		}

		/// <summary>
		/// Sample Rate setting
		/// </summary>
		public DoubleSetting OutputSampleRateSetting { get; private set; }

		/// <summary>
		/// Sample Rate
		/// </summary>
		public API.IDoubleSetting SampleRate => OutputSampleRateSetting;

		/// <summary>
		/// Dither setting
		/// </summary>
		public BoolSetting OutputDitherSetting { get; private set; }

		/// <summary>
		/// Bit Depth setting
		/// </summary>
		public IntSetting OutputBitDepthSetting { get; private set; }

		/// <summary>
		/// Bit Depth
		/// </summary>
		public int BitDepth { get { return OutputBitDepthSetting.Value; } set { OutputBitDepthSetting.Value = value; } }

		/// <summary>
		/// Dither
		/// </summary>
		public bool Dither { get { return OutputDitherSetting.Value; } set { OutputDitherSetting.Value = value; } }

		/// <summary>
		/// The validity setting
		/// </summary>
		public EnumSetting<API.ValidityBitType> OutputValiditySetting { get; private set; }

		/// <summary>
		/// The validity setting
		/// </summary>
		public EnumSetting<API.ValidityBitType> OutputValiditySettingB { get; private set; }

		/// <summary>
		/// Get validity bit for the A or B channel
		/// </summary>
		/// <param name="side"></param>
		/// <returns></returns>
		public API.ValidityBitType GetValidityBit( API.ValidityBitSide side)
		{
			// Any side other than A falls through to the B setting.
			return side == API.ValidityBitSide.A ? OutputValiditySetting.Value : OutputValiditySettingB.Value;
		}

		/// <summary>
		/// Set validity bit
		/// </summary>
		/// <param name="side"></param>
		/// <param name="txValid"></param>
		public void SetValidityBit( API.ValidityBitSide side, API.ValidityBitType txValid)
		{
			// As in GetValidityBit, every side other than A writes the B setting.
			if (side == API.ValidityBitSide.A)
				OutputValiditySetting.Value = txValid;
			else
				OutputValiditySettingB.Value = txValid;
		}

		/// <inheritdoc />
		public virtual void SerializeReportSettings(ReportSection section)
		{
			// Only sample rate, bit depth and dither go into the report; the validity bits are
			// left out.
			section.AddSetting(ReportLabel.DigitalOutSampleRate, SampleRate.Text);
			section.AddSetting(ReportLabel.DigitalOutBitDepth, BitDepth.ToString());
			// On and Off come from resources so the report follows the current language.
			section.AddSetting(ReportLabel.DigitalOutDither, Dither ? ResourceService.ToResourceString(ResourceString.On) : ResourceService.ToResourceString(ResourceString.Off));
		}

		/// <inheritdoc />
		public virtual void Dispose()
		{
			// Each setting is nulled after disposal, so using this object after Dispose throws
			// NullReferenceException, and so does a second Dispose.
			OutputSampleRateSetting.Dispose(); OutputSampleRateSetting = null;
			OutputBitDepthSetting.Dispose(); OutputBitDepthSetting = null;
			OutputDitherSetting.Dispose(); OutputDitherSetting = null;
			OutputValiditySetting.Dispose(); OutputValiditySetting = null;
			OutputValiditySettingB.Dispose(); OutputValiditySettingB = null;
		}
	}
}
