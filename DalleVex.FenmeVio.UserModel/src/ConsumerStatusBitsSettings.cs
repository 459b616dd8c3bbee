/*
 * Exposes the consumer-format channel status fields as typed properties over one byte array that
 * is held by the read/write variable passed to the base class. Each getter and setter runs inside
 * InvokeServices.DoInvoke. It decodes the current bytes into a ConsumerStatusBitsValues and reads
 * or changes one field; a set then writes the whole re-encoded array back. Some setters first read
 * another property and throw when it does not match: the two emphasis properties depend on
 * AudioMode, and the two sample word length properties depend on WordLength. Set the mode before
 * the dependent field. SerializeReportSettings adds report lines only for fields whose decoded
 * value is valid.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using MetadataValues=DalleVex.Om.DigitalMetaData.MetadataValues;

namespace DalleVex.FenmeVio.UserModel
{
	// =============================================
	/// <summary>Class with settings for a digital consumer status bit form.</summary>
	// ---------------------------------------------
	internal class ConsumerStatusBitsSettings : StatusBitsSettingsBase, IConsumerStatusBitsSettings
	{
		// ------------------------------------------
		public ConsumerStatusBitsSettings(ICustomKind_ReadWrite<Byte[]> statusBitsVar) : 
			base(statusBitsVar)
		{ }
		// ------------------------------------------
		// ------------------------------------------
		private void SetValue(Enum field, Enum newValue)
		{
			// Read-modify-write. The bytes are decoded on every call and the field is changed. The
			// complete array is then written back through SetBytes.
			InvokeServices.DoInvoke(() =>
			{
				ConsumerStatusBitsValues values = new ConsumerStatusBitsValues(GetBytes());
				// The field is stored as the index of newValue within its enum, as
				// GetEnumValueIndex returns it, not as the enum's own numeric value.
				values.SetValue(field, GetEnumValueIndex(newValue));
				SetBytes(values.GetBytes());
			});
		}
		private Enum GetValue(Enum field)
		{
			return (Enum)InvokeServices.DoInvoke(() =>
			{
				ConsumerStatusBitsValues values = new ConsumerStatusBitsValues(GetBytes());
				// If the current bytes hold no valid value for the field, the getter throws
				// BitNotSupported instead of returning a default, so any property getter below can
				// throw.
				if (values.HasValidValue(field))
					return values.GetRawValue(field);
				throw ApiExtensions.MakeException(StatusBitsApiResources.BitNotSupported);
			});
		}
		// ----------------------------------------------
		public StatusBitsAudioMode AudioMode
		{
			get { return (StatusBitsAudioMode)GetValue(CommonStatusBits.AudioMode); }
			set { SetValue(CommonStatusBits.AudioMode, value); }
		}
		public StatusBitsCopyright Copyright
		{
			get { return (StatusBitsCopyright)GetValue(ConsumerStatusBits.Copyright); }
			set { SetValue(ConsumerStatusBits.Copyright, value); }
		}
		public StatusBitsEmphasisConsumerAudio Emphasis
		{
			get { return (StatusBitsEmphasisConsumerAudio)GetValue(CommonStatusBits.Emphasis); }
			set
			{
				// Emphasis can be written only while AudioMode reads as AudioMode. The check
				// decodes the bytes once, and SetValue decodes them again.
				if (AudioMode == StatusBitsAudioMode.AudioMode)
					SetValue(CommonStatusBits.Emphasis, value);
				else
					throw ApiExtensions.MakeException(StatusBitsApiResources.EmphasisNotSupportedNonAudio);
			}
		}
		public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio
		{
			// This reads the same Emphasis field as the property above, through a different enum
			// type. Only the setter checks AudioMode; the getter reads whatever is stored.
			get { return (StatusBitsEmphasisConsumerNonAudio)GetValue(CommonStatusBits.Emphasis); }
			set
			{
				if (AudioMode == StatusBitsAudioMode.NonAudioMode)
					SetValue(CommonStatusBits.Emphasis, value);
				else
					throw ApiExtensions.MakeException(StatusBitsApiResources.EmphasisNotSupportedAudio);
			}
		}
		public StatusBitsChannelStatusMode ChannelStatusMode
		{
			get { return (StatusBitsChannelStatusMode)GetValue(ConsumerStatusBits.ChannelStatusMode); }
			set { SetValue(ConsumerStatusBits.ChannelStatusMode, value); }
		}
		public StatusBitsCategoryCode CategoryCode
		{
			get { return (StatusBitsCategoryCode)GetValue(ConsumerStatusBits.CategoryCode); }
			set { SetValue(ConsumerStatusBits.CategoryCode, value); }
		}
		public StatusBitsSourceNumber SourceNumber
		{
			get { return (StatusBitsSourceNumber)GetValue(ConsumerStatusBits.SourceNumber); }
			set { SetValue(ConsumerStatusBits.SourceNumber, value); }
		}
		public StatusBitsChannelNumber ChannelNumber
		{
			get { return (StatusBitsChannelNumber)GetValue(CommonStatusBits.ChannelNumber); }
			set { SetValue(CommonStatusBits.ChannelNumber, value); }
		}
		public StatusBitsSamplingFrequencyConsumer SamplingFrequency
		{
			get { return (StatusBitsSamplingFrequencyConsumer)GetValue(CommonStatusBits.SamplingFrequency); }
			set { SetValue(CommonStatusBits.SamplingFrequency, value); }
		}
		public StatusBitsClockAccuracy ClockAccuracy
		{
			get { return (StatusBitsClockAccuracy)GetValue(ConsumerStatusBits.ClockAccuracy); }
			set { SetValue(ConsumerStatusBits.ClockAccuracy, value); }
		}
		public StatusBitsWordLength WordLength
		{
			get { return (StatusBitsWordLength)GetValue(ConsumerStatusBits.WordLength); }
			set { SetValue(ConsumerStatusBits.WordLength, value); }
		}
		public StatusBitsWordLength20Bits SampleWordLength20Bits
		{
			// SampleWordLength20Bits and SampleWordLength24Bits both address the same
			// SampleWordLength field, so a write through one changes what the other reads.
			get { return (StatusBitsWordLength20Bits)GetValue(ConsumerStatusBits.SampleWordLength); }
			set { 
				// The value is accepted only while WordLength selects the 20-bit length; otherwise
				// Length20BitNotSupported is thrown and the bytes stay unchanged.
				if (WordLength == StatusBitsWordLength.Use20BitWordLength)
					SetValue(ConsumerStatusBits.SampleWordLength, value); 
				else
					throw ApiExtensions.MakeException(StatusBitsApiResources.Length20BitNotSupported);
			}
		}
		public StatusBitsWordLength24Bits SampleWordLength24Bits
		{
			get { return (StatusBitsWordLength24Bits)GetValue(ConsumerStatusBits.SampleWordLength); }
			set { 
				// This is the 24-bit counterpart of the check above. When WordLength is anything
				// other than Use24BitWordLength, LengthBitNotSupported is thrown.
				if (WordLength == StatusBitsWordLength.Use24BitWordLength)
					SetValue(ConsumerStatusBits.SampleWordLength, value);
				else
					throw ApiExtensions.MakeException(StatusBitsApiResources.LengthBitNotSupported);
			}
		}
		public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency
		{
			get { return (StatusBitsOriginalSamplingFrequency)GetValue(ConsumerStatusBits.OriginalSamplingFrequency); }
			set { SetValue(ConsumerStatusBits.OriginalSamplingFrequency, value); }
		}
		public StatusBitsCgmsA CgmsA
		{
			get { return (StatusBitsCgmsA)GetValue(ConsumerStatusBits.CgmsA); }
			set { SetValue(ConsumerStatusBits.CgmsA, value); }
		}
		// ----------------------------------------------
		public void SerializeReportSettings(ReportSection section)
		{
			// The bytes are decoded once for the whole report. Common fields are listed first,
			// then consumer fields, each in the order Enum.GetValues returns them. Each label is
			// the field's resource string followed by a colon.
			ConsumerStatusBitsValues values = new ConsumerStatusBitsValues(GetBytes());
			foreach (CommonStatusBits field in Enum.GetValues(typeof(CommonStatusBits)))
			{
				// Fields without a valid value are skipped silently, so the report can have fewer
				// lines than the enums have members.
				if (values.HasValidValue(field))
					section.AddSetting(field, Core.ResourceService.GetString(field) + ":", values.GetDecodedValue(field));
			}
			foreach (ConsumerStatusBits field in Enum.GetValues(typeof(ConsumerStatusBits)))
			{
				if (values.HasValidValue(field))
					section.AddSetting(field, Core.ResourceService.GetString(field) + ":", values.GetDecodedValue(field));
			}
		}
	}
}
