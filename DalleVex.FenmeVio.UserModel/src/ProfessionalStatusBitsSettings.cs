using System;
using System.Text;

using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;

using CommonStatusBits = DalleVex.Om.DigitalMetaData.CommonStatusBits;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Class for handling all the status bit settings for Professional data.
    /// </summary>
    internal class ProfessionalStatusBitsSettings : StatusBitsSettingsBase, IProfessionalStatusBitsSettings
    {
        public ProfessionalStatusBitsSettings(ICustomKind_ReadWrite<byte[]> statusBitsVar)
            : base(statusBitsVar)
        {
        }

        /// <summary>
        /// Each write decodes the full current status block, changes one field and writes the whole
        /// block back, so every other field keeps its present value. Two writers interleaving here
        /// could lose one change, since nothing in this method serializes them.
        /// </summary>
        private void SetValue(Enum field, Enum newValue)
        {
            InvokeServices.DoInvoke(() =>
           {
               ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
               // The field is stored as the enum's index, not its numeric value, so reordering
               // enum members changes what gets written.
               presentValues.SetValue(field, GetEnumValueIndex(newValue));
               SetBytes(presentValues.GetBytes());
           });
        }

        /// <summary>
        /// Throws StatusBitsValueNotValid when the stored bits do not decode to a valid value for
        /// the field, rather than returning a default.
        /// </summary>
        private Enum GetValue(Enum field)
        {
            return (Enum)InvokeServices.DoInvoke<object>(() =>
           {
               ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

               if (presentValues.HasValidValue(field))
               {
                   // The raw value is returned boxed and the calling property casts it to its own
                   // enum type, so the field and enum type passed by each property must match.
                   object rawIndex = presentValues.GetRawValue(field);

                   return rawIndex;
               }

               throw ApiExtensions.MakeException(APError.StatusBitsValueNotValid);
           });
        }

        #region StatusBitsSettingsBase implementation

        /// <summary>
        /// Gets or sets the indication of whether the data stream is linear PCM audio or not.
        /// </summary>
        public StatusBitsAudioMode AudioMode
        {
            get
            {
                return (StatusBitsAudioMode)GetValue(CommonStatusBits.AudioMode);
            }

            set
            {
                SetValue(CommonStatusBits.AudioMode, value);
            }
        }

        /// <summary>
        /// Get or sets the emphasis for the audio being streamed.
        /// </summary>
        public StatusBitsEmphasisProfessional Emphasis
        {
            get { return (StatusBitsEmphasisProfessional)GetValue(CommonStatusBits.Emphasis); }
            set { SetValue(CommonStatusBits.Emphasis, value); }
        }

        #endregion

        #region IProfessionalStatusBitsSettings interface implemenation

        /// <summary>
        /// Gets or sets the setting of whether the sample frequency is locked or not.
        /// </summary>
        public StatusBitsLock Lock
        {
            get { return (StatusBitsLock)GetValue(ProfessionalStatusBits.Lock); }
            set { SetValue(ProfessionalStatusBits.Lock, value); }
        }

        /// <summary>
        /// Gets or sets the programming of the channel mode used for multi-channel audio. This
        /// indicates which channels are represented by A or B in the user data.
        /// </summary>
        public StatusBitsChannelMode ChannelMode
        {
            get { return (StatusBitsChannelMode)GetValue(ProfessionalStatusBits.ChannelMode); }
            set { SetValue(ProfessionalStatusBits.ChannelMode, value); }
        }

        /// <summary>
        /// Gets or sets the management of the user bits. This is an indication on how the user bits should be interpreted.
        /// </summary>
        public StatusBitsUserBitsManagement UserBitsManagement
        {
            get { return (StatusBitsUserBitsManagement)GetValue(ProfessionalStatusBits.UserBits); }
            set { SetValue(ProfessionalStatusBits.UserBits, value); }
        }

        /// <summary>
        /// Gets or sets how auxiliary sample bits should be interepreted.
        /// Also used to determine which source word length setting applies.
        /// </summary>
        public StatusBitsAuxSampleBit AuxBits
        {
            get { return (StatusBitsAuxSampleBit)GetValue(ProfessionalStatusBits.SampleBit); }
            set { SetValue(ProfessionalStatusBits.SampleBit, value); }
        }

        /// <summary>
        /// Gets or sets the source word length - used when Aux bits do not indicate 24-bit samples.
        /// </summary>
        public StatusBitsWordLength20Bits SourceWordLength20Bits
        {
            // Both word-length properties read the same bit field; only the enum type used to
            // interpret it differs, chosen by AuxBits.
            get { return (StatusBitsWordLength20Bits)GetValue(ProfessionalStatusBits.WordLength); }
            set
            {
                // AuxBits is read first, so a 24-bit aux setting blocks writing a 20-bit word
                // length. Set AuxBits before the word length when changing both.
                if (AuxBits == StatusBitsAuxSampleBit.Sample24BitMSBs)
                {
                    throw ApiExtensions.MakeException(APError.StatusBitsAuxBitsAre24Bits);
                }

                SetValue(ProfessionalStatusBits.WordLength, value);
            }
        }

        /// <summary>
        /// Gets or sets the source word length - used when Aux bits indicate 24-bit samples.
        /// </summary>
        public StatusBitsWordLength24Bits SourceWordLength24Bits
        {
            get { return (StatusBitsWordLength24Bits)GetValue(ProfessionalStatusBits.WordLength); }
            set
            {
                // This is the mirror of the 20-bit check: a 24-bit word length may only be written
                // while AuxBits is Sample24BitMSBs.
                if (AuxBits != StatusBitsAuxSampleBit.Sample24BitMSBs)
                {
                    throw ApiExtensions.MakeException(APError.StatusBitsAuxBitsAreNot24Bits);
                }

                SetValue(ProfessionalStatusBits.WordLength, value);
            }
        }

        /// <summary>
        /// Gets or sets the full-scale reference level for an input or output signal
        /// with unspecified use, or the reference level for the auxiliary channel.
        /// </summary>
        public StatusBitsAlignmentLevel AlignmentLevel
        {
            get { return (StatusBitsAlignmentLevel)GetValue(ProfessionalStatusBits.AlignLevel); }
            set { SetValue(ProfessionalStatusBits.AlignLevel, value); }
        }

        /// <summary>
        /// Gets or sets the multi-channel stereo mode setting.
        /// </summary>
        public StatusBitsMultichannelMode MultichannelMode
        {
            get { return (StatusBitsMultichannelMode)GetValue(ProfessionalStatusBits.Multichannel); }
            set { SetValue(ProfessionalStatusBits.Multichannel, value); }
        }

        /// <summary>
        /// Gets or sets the channel number set by the status bits.
        /// </summary>
        public int ChannelNumber
        {
            get
            {
                // Returns 0 when the channel number field is not valid, so 0 also means "not set".
                // The decoded text is parsed with int.Parse, which throws if it is not numeric.
                return InvokeServices.DoInvoke(() =>
               {
                   ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

                   if (presentValues.HasValidValue(CommonStatusBits.SourceChannelNum))
                   {
                       return int.Parse(presentValues.GetDecodedValue(CommonStatusBits.SourceChannelNum));
                   }

                   return 0;
               });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
               {
                   ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
                   // The current MultichannelMode is read first and passed in, because how the
                   // channel number is encoded depends on that mode.
                   presentValues.SetChannelNumber(MultichannelMode, value);
                   SetBytes(presentValues.GetBytes());
               });
            }
        }

        /// <summary>
        /// Gets or sets the sampling frequency set by the status bits.
        /// </summary>
        public StatusBitsSamplingFrequencyProfessional SamplingFrequency
        {
            get { return (StatusBitsSamplingFrequencyProfessional)GetValue(CommonStatusBits.SampleFreqPro); }
            set { SetValue(CommonStatusBits.SampleFreqPro, value); }
        }

        /// <summary>
        /// Gets or sets the sampling frequency adjustment set by the status bits.
        /// </summary>
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling
        {
            get { return (StatusBitsSampleFrequencyScaling)GetValue(ProfessionalStatusBits.SampleFreqScaling); }
            set { SetValue(ProfessionalStatusBits.SampleFreqScaling, value); }
        }

        /// <summary>
        /// Gets or sets the DARS set by the status bits.
        /// </summary>
        public StatusBitsDars DARS
        {
            get { return (StatusBitsDars)GetValue(ProfessionalStatusBits.DARS); }
            set { SetValue(ProfessionalStatusBits.DARS, value); }
        }

        /// <summary>
        /// Gets or sets the channel origin set by the status bits.
        /// </summary>
        public string ChannelOrigin
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

                    return presentValues.GetDecodedValue(ProfessionalStatusBits.ChannelOrig);
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
                    // true selects the origin field, and ChannelDest passes false to the same
                    // helper.
                    presentValues.SetChannelOriginOrDest(true, value);
                    SetBytes(presentValues.GetBytes());
                });
            }
        }

        /// <summary>
        /// Gets or sets the channel destintation set by the status bits.
        /// </summary>
        public string ChannelDest
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

                    return presentValues.GetDecodedValue(ProfessionalStatusBits.ChannelDest);
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
                    presentValues.SetChannelOriginOrDest(false, value);
                    SetBytes(presentValues.GetBytes());
                });
            }
        }

        /// <summary>
        /// Gets or sets the local address set by the status bits.
        /// </summary>
        public int LocalAddress
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

                    // LocalAddress and TimeOfDay share the helper SetLocalAddressOrTimeOfDay,
                    // selected by its boolean. They are decoded as uint and cast to int, so values
                    // above int.MaxValue come back negative.
                    if (presentValues.HasValidValue(ProfessionalStatusBits.LocalAdressOrTimeOfDay))
                    {
                        return (int)uint.Parse(presentValues.GetDecodedValue(ProfessionalStatusBits.LocalAdressOrTimeOfDay));
                    }

                    // 0 is returned when the field is not valid, so it cannot be told apart from a
                    // stored zero.
                    return 0;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
                    // A negative int wraps to a large uint through this cast, so -1 is stored as
                    // 4294967295.
                    presentValues.SetLocalAddressOrTimeOfDay(true, (uint)value);
                    SetBytes(presentValues.GetBytes());
                });
            }
        }

        /// <summary>
        /// Gets or sets the time of day set by the status bits.
        /// </summary>
        public int TimeOfDay
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

                    if (presentValues.HasValidValue(ProfessionalStatusBits.TimeOfDay))
                    {
                        return (int)uint.Parse(presentValues.GetDecodedValue(ProfessionalStatusBits.TimeOfDay));
                    }

                    return 0;
                });
            }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());
                    presentValues.SetLocalAddressOrTimeOfDay(false, (uint)value);
                    SetBytes(presentValues.GetBytes());
                });
            }
        }

        /// <summary>
        /// Gets or sets the reliability for status bytes 0 to 5.
        /// </summary>
        public StatusBitsReliability Reliability0_5
        {
            get { return (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability0_5); }
            set { SetValue(ProfessionalStatusBits.Reliability0_5, value); }
        }

        /// <summary>
        /// Gets or sets the reliability for status bytes 6 to 13.
        /// </summary>
        public StatusBitsReliability Reliability6_13
        {
            get { return (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability6_13); }
            set { SetValue(ProfessionalStatusBits.Reliability6_13, value); }
        }

        /// <summary>
        /// Gets or sets the reliability for status bytes 14 to 17.
        /// </summary>
        public StatusBitsReliability Reliability14_17
        {
            get { return (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability14_17); }
            set { SetValue(ProfessionalStatusBits.Reliability14_17, value); }
        }

        /// <summary>
        /// Gets or sets the reliability for status bytes 18 to 21.
        /// </summary>
        public StatusBitsReliability Reliability18_21
        {
            get { return (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability18_21); }
            set { SetValue(ProfessionalStatusBits.Reliability18_21, value); }
        }

        #endregion

        #region report

        /// <summary>
        /// Only fields that currently decode to a valid value are listed, common bits first and
        /// then professional bits, in enum declaration order. Each label is the resource string for
        /// the field followed by a colon.
        /// </summary>
        public void SerializeReportSettings(DalleVex.FenmeVio.UserModel.Reports.ReportSection section)
        {
            // This reads directly without InvokeServices, unlike the properties above.
            ProfessionalStatusBitsValues presentValues = new ProfessionalStatusBitsValues(GetBytes());

            //all common bits
            foreach (CommonStatusBits bit in Enum.GetValues(typeof(CommonStatusBits)))
            {
                if (presentValues.HasValidValue(bit))
                {
                    section.AddSetting(bit, $"{ResourceService.GetString(bit)}:", presentValues.GetDecodedValue(bit), null);
                }
            }

            //professional status bits
            foreach (DalleVex.Om.DigitalMetaData.ProfessionalStatusBits bit in Enum.GetValues(typeof(DalleVex.Om.DigitalMetaData.ProfessionalStatusBits)))
            {
                if (presentValues.HasValidValue(bit))
                {
                    section.AddSetting(bit, $"{ResourceService.GetString(bit)}:", presentValues.GetDecodedValue(bit), null);
                }
            }
        }
        #endregion
    }
}
