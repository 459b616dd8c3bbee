/*
 * Decodes a detailed timing block into editable properties and encodes it back into offsets 0 to
 * 17. The constructor splits each packed field into a low byte plus high bits taken from shared
 * nibble or two-bit slots, and routes every value through the validated property setters.
 * FillBytes reverses the packing from the stored fields. Bits 1 and 2 of the flags byte are read
 * into several properties at once, and FillBytes picks which of them to write from SyncSignal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DalleVex.Core;



namespace DalleVex.EDID
{
	/// <summary>
	/// Represents the pixel clock used in a timing descriptor block
	/// </summary>
	[TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
	internal class TimingDescriptorWithPixelClock : TimingDescriptorBase
	{
		/// <summary>
		/// The clock is kept as formatted MHz text, while every other numeric value is kept as an
		/// int and exposed as a string through its property so input can be range-checked before
		/// int.Parse.
		/// </summary>
		private string pixelClockFrequency;
		private int horizontalActive = 0;
		private int horizontalBlanking = 0;
		private int verticalActive = 0;
		private int verticalBlanking = 0;
		private int horizontalSyncOffset = 0;
		private int horizontalSyncPulseWidth = 0;
		private int verticalSyncOffset = 0;
		private int verticalSyncPulseWidth = 0;
		private int horizontalImageSize = 0;
		private int verticalImageSize = 0;
		private int horizontalBorder = 0;
		private int verticalBorder = 0;
		private bool interlacedDisplay = false;
		private TimingDescriptorStereoMode stereoMode = TimingDescriptorStereoMode.NormalDisplay_NoStereo;
		private TimingDescriptorSyncSignal syncSignal = TimingDescriptorSyncSignal.AnalogComposite;
		private TimingDescriptorVerticalPolarity verticalPolarity;
		private TimingDescriptorHorizontalPolarity horizontalPolarity;
		private bool compositeSyncSerrate = false;
		private TimingDescriptorAnalogSyncColor analogSyncColor = TimingDescriptorAnalogSyncColor.SyncOnGreen;
		private TimingDescriptorDigitalCompositeSyncPolarity digitalCompositeCompositeSyncPolarity;



		public TimingDescriptorWithPixelClock(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
			: base(TimingDescriptorBlockType.TELVIRIXTiming, deleteMeDelegate, replaceParent, parentCollection, validator)
		{
			// With no input, a fresh buffer filled by InitializeDataArrayWithDefaultValue is
			// decoded instead, so both paths end in the same setter calls. Each setter validates,
			// so a decoded value the validator rejects leaves that field unchanged.
			if (data == null)
			{
				data = new byte[Length];
				InitializeDataArrayWithDefaultValue(data);
			}
			else
			{
				EdidDataInitializer.SetPropertiesToDefaults(this);
			}

			// Offsets 0 and 1 hold the clock in 10 kHz units, low byte first; dividing by 100
			// gives MHz, formatted with two decimals in the current culture, which is also the
			// culture double.Parse uses in FillBytes.
			PixelClockFrequency = (((data[1] << 8) + data[0]) / 100.0).ToString("F2");
			// Each 12-bit size takes its low 8 bits from one byte and its top 4 bits from a nibble
			// of a shared byte: for bytes 0x80, 0x18, 0x71, active is 0x80 + (0x70 << 4) = 1920
			// and blanking is 0x18 + (0x1 << 8) = 280.
			HorizontalActive = (data[2] + ((data[4] & 0xF0) << 4)).ToString();
			HorizontalBlanking = (data[3] + ((data[4] & 0xF) << 8)).ToString();
			VerticalActive = (data[5] + ((data[7] & 0xF0) << 4)).ToString();
			VerticalBlanking = (data[6] + ((data[7] & 0xF) << 8)).ToString();
			// Byte 11 carries the two high bits of four sync values: bits 7-6 for the horizontal
			// offset, 5-4 for the horizontal pulse width, 3-2 for the vertical offset and 1-0 for
			// the vertical pulse width, giving 10-bit horizontal and 6-bit vertical values.
			HorizontalSyncOffset = (data[8] + ((data[11] & 0xC0) << 2)).ToString();
			HorizontalSyncPulseWidth = (data[9] + ((data[11] & 0x30) << 4)).ToString();
			// The vertical values keep their low 4 bits in the upper and lower nibbles of byte 10;
			// with byte 10 = 0x35 and byte 11 = 0x04 the offset is 3 + (0x4 << 2) = 19 and the
			// pulse width is 5.
			VerticalSyncOffset = ((((data[10] & 0xF0)) >> 4) + ((data[11] & 0xC) << 2)).ToString();
			VerticalSyncPulseWidth = ((data[10] & 0xF) + ((data[11] & 0x3) << 4)).ToString();
			HorizontalImageSize = (data[12] + ((data[14] & 0xF0) << 4)).ToString();
			VerticalImageSize = (data[13] + ((data[14] & 0xF) << 8)).ToString();
			HorizontalBorder = data[15].ToString();
			VerticalBorder = data[16].ToString();

			// Byte 17 is the flags byte: bit 7 is interlace, bits 6, 5 and 0 form the stereo mode,
			// and bits 4-3 the sync type.
			BitArray bits = new BitArray(new[] { data[17] });
			InterlacedDisplay = bits[7];
			// Bits 6-5 shifted right by 4 land on 0, 2, 4 or 6 and bit 0 adds 1, so the stereo
			// code runs from 0 to 7 before the enum cast.
			int stereoInt = ((data[17] & 0x60) >> 4) + ((data[17] & 1));
			StereoMode = (TimingDescriptorStereoMode)stereoInt;
			int syncSignalInt = ((data[17] & 0x18) >> 3);
			SyncSignal = (TimingDescriptorSyncSignal)syncSignalInt;
			// Bits 2 and 1 mean different things per sync type, so they are decoded into every
			// interpretation here; FillBytes writes back only the pair that matches SyncSignal.
			VerticalPolarity = bits[2] ? TimingDescriptorVerticalPolarity.Positive : TimingDescriptorVerticalPolarity.Negative;
			HorizontalPolarity = bits[1] ? TimingDescriptorHorizontalPolarity.Positive : TimingDescriptorHorizontalPolarity.Negative;
			CompositeSyncSerrate = bits[2];
			AnalogSyncColor = bits[1] ? TimingDescriptorAnalogSyncColor.SyncOnRGB : TimingDescriptorAnalogSyncColor.SyncOnGreen;
			// Bit 1 set reads as Positive here, the same as the horizontal polarity mapping
			// above.
			DigitalCompositeCompositeSyncPolarity = bits[1] ? TimingDescriptorDigitalCompositeSyncPolarity.Positive : TimingDescriptorDigitalCompositeSyncPolarity.Negative;

		}

		/// <summary>
		/// Writes offsets 0 to 17 in the reverse of the constructor's layout, reading the int
		/// backing fields directly and the clock and flag values through their properties.
		/// </summary>
		internal override void FillBytes(EdidBytes data, int blockStartIndex)
		{
			// The text is parsed back to 10 kHz units, rounded to the nearest count. "148.50"
			// becomes 14850, written as 0x02 then 0x3A.
			int pixelClock = (int)Math.Round(double.Parse(PixelClockFrequency) * 100.0);
			data[blockStartIndex] = (byte)(pixelClock & 0xFF); // pixel clock low byte
			data[blockStartIndex + 1] = (byte)(pixelClock >> 8); // pixel clock high byte
			data[blockStartIndex + 2] = (byte)(horizontalActive & 0xFF);
			data[blockStartIndex + 3] = (byte)(horizontalBlanking & 0xFF);
			// Top nibble of active goes in bits 7-4 and top nibble of blanking in bits 3-0: 1920
			// (0x780) and 280 (0x118) give 0x70 + 0x1 = 0x71.
			data[blockStartIndex + 4] = (byte)(((horizontalActive & 0xF00) >> 4) + (horizontalBlanking >> 8));
			data[blockStartIndex + 5] = (byte)(verticalActive & 0xFF);
			data[blockStartIndex + 6] = (byte)(verticalBlanking & 0xFF);
			data[blockStartIndex + 7] = (byte)(((verticalActive & 0xF00) >> 4) + (verticalBlanking >> 8));
			data[blockStartIndex + 8] = (byte)(horizontalSyncOffset & 0xFF);
			data[blockStartIndex + 9] = (byte)(horizontalSyncPulseWidth & 0xFF);
			// The shift puts the vertical offset's low nibble in the high half, and the byte cast
			// drops its upper bits, which byte 11 carries instead: offset 19 and width 5 give
			// 0x135, stored as 0x35.
			data[blockStartIndex + 10] = (byte)((verticalSyncOffset << 4) + (verticalSyncPulseWidth & 0xF));
			// Offset 19 contributes (0x13 & 0x30) >> 2 = 0x04 here, while horizontal values under
			// 256 contribute nothing.
			data[blockStartIndex + 11] = (byte)(((horizontalSyncOffset & 0x300) >> 2)
				+ ((horizontalSyncPulseWidth & 0x300) >> 4)
				+ ((verticalSyncOffset & 0x30) >> 2)
				+ ((verticalSyncPulseWidth & 0x30) >> 4));
			data[blockStartIndex + 12] = (byte)(horizontalImageSize & 0xFF);
			data[blockStartIndex + 13] = (byte)(verticalImageSize & 0xFF);
			data[blockStartIndex + 14] = (byte)(((horizontalImageSize & 0xF00) >> 4) + ((verticalImageSize & 0xF00) >> 8));
			data[blockStartIndex + 15] = (byte)(horizontalBorder);
			data[blockStartIndex + 16] = (byte)(verticalBorder);

			// Bits are ORed in: bit 7 for interlace, then the stereo code, then the sync type in
			// bits 4-3 with its meaning for bits 2 and 1.
			byte flags = 0;
			if (InterlacedDisplay)
				flags |= 0x80;
			// Each stereo mode maps to its own combination of bits 6, 5 and 0. A value outside the
			// listed members throws after offsets 0 to 16 are already written, leaving byte 17
			// untouched.
			switch (StereoMode)
			{
				case TimingDescriptorStereoMode.NormalDisplay_NoStereo:
					break;
				case TimingDescriptorStereoMode.FieldSequentialStereo_RightImageDisplay:
					flags |= 0x20;
					break;
				case TimingDescriptorStereoMode.FieldSequentialStereo_LeftImageDisplay:
					flags |= 0x40;
					break;
				case TimingDescriptorStereoMode.TwoWayInterleavedStereoWithRightImageOnEvenLines:
					flags |= 0x21;
					break;
				case TimingDescriptorStereoMode.TwoWayInterleavedStereoWithLeftImageOnEvenLines:
					flags |= 0x41;
					break;
				case TimingDescriptorStereoMode.FourWayInterleavedStereo:
					flags |= 0x60;
					break;
				case TimingDescriptorStereoMode.SideBySideInterleavedStereo:
					flags |= 0x61;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// For both analog types bit 2 is serration and bit 1 is sync on RGB; digital composite
			// uses bit 1 for its polarity; digital separate uses bit 2 for vertical and bit 1 for
			// horizontal polarity. AnalogComposite adds no type bits, bipolar adds 0x8, digital
			// composite 0x10 and digital separate 0x18.
			switch (SyncSignal)
			{
				case TimingDescriptorSyncSignal.AnalogComposite:
					if (CompositeSyncSerrate)
						flags |= 0x4;
					if (AnalogSyncColor == TimingDescriptorAnalogSyncColor.SyncOnRGB)
						flags |= 0x2;
					break;
				case TimingDescriptorSyncSignal.BipolarAnalogComposite:
					if (CompositeSyncSerrate)
						flags |= 0x4;
					if (AnalogSyncColor == TimingDescriptorAnalogSyncColor.SyncOnRGB)
						flags |= 0x2;
					flags |= 0x8;
					break;
				case TimingDescriptorSyncSignal.DigitalComposite:
					if (CompositeSyncSerrate)
						flags |= 0x4;
					if (DigitalCompositeCompositeSyncPolarity == TimingDescriptorDigitalCompositeSyncPolarity.Positive)
						flags |= 0x2;
					flags |= 0x10;
					break;
				case TimingDescriptorSyncSignal.DigitalSeparate:
					if (VerticalPolarity == TimingDescriptorVerticalPolarity.Positive)
						flags |= 0x4;
					if (HorizontalPolarity == TimingDescriptorHorizontalPolarity.Positive)
						flags |= 0x2;
					flags |= 0x18;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			data[blockStartIndex + 17] = flags;
		}

		#region Properties

		[DisplayName("Pixel Clock Frequency (0.01-655.35 in MHz)")]
		[DefaultValue("1")]
		[EdidPropertyOrder(0)]
		public string PixelClockFrequency  {
			get { return pixelClockFrequency; }
			set
			{
				// The validator receives the text by ref and may change it; the field is updated
				// only when it accepts, but the change notification fires either way.
				if (validator.ValidateMinMaxDouble(ref value, 0.01, 655.35))
					pixelClockFrequency = value;
				FirePropertyChanged("PixelClockFrequency");
			}
		}

		[DisplayName("Horizontal Active (0-4095 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(1)]
		public string HorizontalActive {
			get { return horizontalActive.ToString(); }
			set
			{
				// int.Parse runs only after the range check succeeds, so text the validator
				// rejects never reaches it; every numeric setter below follows the same guard.
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					horizontalActive = int.Parse(value);
				FirePropertyChanged("HorizontalActive");
			}
		}

		[DisplayName("Horizontal Blanking (0-4095 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(2)]
		public string HorizontalBlanking {
			get { return horizontalBlanking.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					horizontalBlanking = int.Parse(value);
				FirePropertyChanged("HorizontalBlanking");
			}
		}

		[DisplayName("Vertical Active (0-4095 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(3)]
		public string VerticalActive {
			get { return verticalActive.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					verticalActive = int.Parse(value);
				FirePropertyChanged("VerticalActive");
			}
		}

		[DisplayName("Vertical Blanking (0-4095 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(4)]
		public string VerticalBlanking {
			get { return verticalBlanking.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					verticalBlanking = int.Parse(value);
				FirePropertyChanged("VerticalBlanking");
			}
		}

		[DisplayName("Horizontal Sync Offset (0-1023 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(5)]
		public string HorizontalSyncOffset {
			get { return horizontalSyncOffset.ToString(); }
			set
			{
				// 0x3ff is the largest 10-bit value, matching the 8 bits in byte 8 or 9 plus two
				// high bits in byte 11.
				if (validator.ValidateMinMaxInt(value, 0, 0x3ff))
					horizontalSyncOffset = int.Parse(value);
				FirePropertyChanged("HorizontalSyncOffset");
			}
		}

		[DisplayName("Horizontal Sync Pulse Width (0-1023 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(6)]
		public string HorizontalSyncPulseWidth {
			get { return horizontalSyncPulseWidth.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 0x3ff))
					horizontalSyncPulseWidth = int.Parse(value);
				FirePropertyChanged("HorizontalSyncPulseWidth");
			}
		}

		[DisplayName("Vertical Sync Offset (0-63 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(7)]
		public string VerticalSyncOffset {
			get { return verticalSyncOffset.ToString(); }
			set
			{
				// 63 is the largest 6-bit value: a 4-bit nibble in byte 10 plus two bits in byte
				// 11.
				if (validator.ValidateMinMaxInt(value, 0, 63))
					verticalSyncOffset = int.Parse(value);
				FirePropertyChanged("VerticalSyncOffset");
			}
		}

		[DisplayName("Vertical Sync Pulse Width (0-63 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(8)]
		public string VerticalSyncPulseWidth {
			get { return verticalSyncPulseWidth.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 0x3f))
					verticalSyncPulseWidth = int.Parse(value);
				FirePropertyChanged("VerticalSyncPulseWidth");
			}
		}

		[DisplayName("Horizontal Image Size (0-4095 mm)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(9)]
		public string HorizontalImageSize {
			get { return horizontalImageSize.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					horizontalImageSize = int.Parse(value);
				FirePropertyChanged("HorizontalImageSize");
			}
		}

		[DisplayName("Vertical Image Size (0-4095 mm)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(10)]
		public string VerticalImageSize {
			get { return verticalImageSize.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 4095))
					verticalImageSize = int.Parse(value);
				FirePropertyChanged("VerticalImageSize");
			}
		}

		[DisplayName("Horizontal Border (0-255 pixels)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(11)]
		public string HorizontalBorder {
			get { return horizontalBorder.ToString(); }
			set
			{
				// 255 is the limit because each border is one whole byte at offset 15 or 16, with
				// no extension bits.
				if (validator.ValidateMinMaxInt(value, 0, 255))
					horizontalBorder = int.Parse(value);
				FirePropertyChanged("HorizontalBorder");
			}
		}

		[DisplayName("Vertical Border (0-255 lines)")]
		[DefaultValue("0")]
		[EdidPropertyOrder(12)]
		public string VerticalBorder {
			get { return verticalBorder.ToString(); }
			set
			{
				if (validator.ValidateMinMaxInt(value, 0, 255))
					verticalBorder = int.Parse(value);
				FirePropertyChanged("VerticalBorder");
			}
		}

		[DisplayName("Interlaced Display")]
		[DefaultValue(false)]
		[EdidPropertyOrder(13)]
		public bool InterlacedDisplay
		{
			get { return interlacedDisplay; }
			set
			{
				interlacedDisplay = value;
				FirePropertyChanged("InterlacedDisplay");
			}
		}

		[DisplayName("Stereo Mode")]
		[DefaultValue(TimingDescriptorStereoMode.NormalDisplay_NoStereo)]
		[EdidPropertyOrder(14)]
		public TimingDescriptorStereoMode StereoMode  {
			get { return stereoMode; }
			set
			{
				// A value the validator does not accept for this enum leaves the field unchanged,
				// and the notification still fires.
				if( validator.ValidateIsValidEnum((int) value, typeof(TimingDescriptorStereoMode)) )
					stereoMode = value;
				FirePropertyChanged("StereoMode");
			}
		}

		[DisplayName("Sync Signal Description")]
		[DefaultValue(TimingDescriptorSyncSignal.AnalogComposite)]
		[EdidPropertyOrder(15)]
		public TimingDescriptorSyncSignal SyncSignal  {
			get { return syncSignal; }
			set
			{
				if( validator.ValidateIsValidEnum((int) value, typeof(TimingDescriptorSyncSignal)) )
					syncSignal = value;
				FirePropertyChanged("SyncSignal");
			}
		}

		[DisplayName("Vertical Polarity")]
		[DefaultValue(TimingDescriptorVerticalPolarity.Positive)]
		[EdidPropertyOrder(16)]
		public TimingDescriptorVerticalPolarity VerticalPolarity  {
			get { return verticalPolarity; }
			set
			{
				if( validator.ValidateIsValidEnum((int) value, typeof(TimingDescriptorVerticalPolarity)) )
					verticalPolarity = value;
				FirePropertyChanged("VerticalPolarity");
			}
		}

		[DisplayName("Horizontal Polarity")]
		[DefaultValue(TimingDescriptorHorizontalPolarity.Positive)]
		[EdidPropertyOrder(17)]
		public TimingDescriptorHorizontalPolarity HorizontalPolarity  {
			get { return horizontalPolarity; }
			set
			{
				if( validator.ValidateIsValidEnum((int) value, typeof(TimingDescriptorHorizontalPolarity)) )
					horizontalPolarity = value;
				FirePropertyChanged("HorizontalPolarity");
			}
		}

		[DisplayName("Serrate Composite")]
		[DefaultValue(false)]
		[EdidPropertyOrder(18)]
		public bool CompositeSyncSerrate
		{
			get { return compositeSyncSerrate; }
			set
			{
				compositeSyncSerrate = value;
				FirePropertyChanged("CompositeSyncSerrate");
			}
		}

		[DisplayName("Analog Sync Color")]
		[DefaultValue(TimingDescriptorAnalogSyncColor.SyncOnGreen)]
		[EdidPropertyOrder(19)]
		public TimingDescriptorAnalogSyncColor AnalogSyncColor
		{
			get { return analogSyncColor; }
			set
			{
				if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorAnalogSyncColor)))
					analogSyncColor = value;
				FirePropertyChanged("AnalogSyncColor");
			}
		}

		[DisplayName("Digital Composite Sync Polarity")]
		[DefaultValue(TimingDescriptorDigitalCompositeSyncPolarity.Positive)]
		[EdidPropertyOrder(20)]
		public TimingDescriptorDigitalCompositeSyncPolarity DigitalCompositeCompositeSyncPolarity
		{
			get { return digitalCompositeCompositeSyncPolarity; }
			set
			{
				if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorDigitalCompositeSyncPolarity)))
					digitalCompositeCompositeSyncPolarity = value;
				FirePropertyChanged("DigitalCompositeCompositeSyncPolarity");
			}
		}

		#endregion Properties


		public override string ToString()
		{
			// For interlaced timings the stored vertical active count is doubled in the message,
			// so 540 is shown as 1080; other timings show it as stored.
			if (InterlacedDisplay)
				return ResourceService.GetString(ResourceString.TDToStringInterlacedTELVIRIXTimingMessage, HorizontalActive, verticalActive * 2);
			return ResourceService.GetString(ResourceString.TDToStringTELVIRIXTimingMessage, HorizontalActive, VerticalActive);
		}
	}
}
