/*
 * Exposes the HDMI ARC input options of a signal path as setting objects built over state held in
 * a SignalPathSetupContext. Plain properties read and write each setting's Value. SendCec turns a
 * command enum into a CEC opcode and, through InvokeServices, sends it only while the ARC input is
 * active. Dispose releases the four settings and sets them to null, so no value property may be
 * used afterwards. Only the physical layer is written to reports.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;
using DalleVex.Om;
using DalleVex.Common;
using DalleVex.Core;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain reach this
    /// object through a proxy rather than a copy.
    /// </summary>
    public class HdmiArcInputSettings : MarshalByRefObject, IHdmiArcInputSettings
    {
        public EnumSetting<ArcPhysicalLayerMode> PhysicalLayerModeSetting { get; private set; }
        public EnumSetting<InputFrequencyScalingType> InputFrequencyScalingTypeSetting { get; private set; }
        public DoubleSetting FixedInputSampleRateSetting { get; private set; }
        public IntSetting BitDepthSetting { get; private set; }

        //The internal _setup SignalPathSetupContext object references the relevant parameters in the internal State
        //representation and grants access to them for setting and reading. Note that the direct user is not aware
        //of the internal State representation.
        private readonly SignalPathSetupContext _setup;

        /// <summary>
        /// The context is kept for SendCec, and every setting is created from context state here,
        /// so each property works as soon as construction ends.
        /// </summary>
        internal HdmiArcInputSettings(SignalPathSetupContext context)
        {
            _setup = context;

            //The type of physical layer to use with the CEC. Must match UUT.
            PhysicalLayerModeSetting = new EnumSetting<ArcPhysicalLayerMode>(
            context.HdmiInput.ArcInputPhysicalLayerModeKind);

            //The frequency scaling type to use with src modes
            InputFrequencyScalingTypeSetting = new EnumSetting<InputFrequencyScalingType>(
                context.InputFrequencyScalingType,
                context.IncludeInputFrequencyScalingType);

            //The fixed sample rate to be used when rate scaling type is fixed.
            FixedInputSampleRateSetting = new DoubleSetting(context.FixedInputSampleRate, context.UnitReferences)
            {
                IsSampleRate = true
            };

            //The bit depth of the received signal.
            BitDepthSetting = new IntSetting(context.DigitalInputBitDepth);

        }

        public ArcPhysicalLayerMode PhysicalLayer
        {
            get
            {
                return PhysicalLayerModeSetting.Value;
            }
            set
            {
                PhysicalLayerModeSetting.Value = value;
            }
        }

        /// <summary>
        ///  SendCec - Method to send cec code
        /// </summary>
        /// <param name="command">
        ///     CEC command to send.
        /// </param>
        public void SendCec(CecCommandTypeEnum command)
        {
            // The check and the send both run inside the delegate given to DoInvoke. When the ARC
            // input is not active, the e_ArcInputNotActive exception is thrown inside that
            // delegate and nothing is sent.
            InvokeServices.DoInvoke(delegate ()
            {
                if (_setup.IsInputActive(InputConnectorType.Arc))
                    _setup.HdmiInput.SendCecCommand(null, null, CecCommandEnumToCecOpcode(command), null);
                else
                    throw API.ApiExtensions.MakeException(APError.e_ArcInputNotActive);
            });
        }

        public InputFrequencyScalingType ScaleFreqBy
        {
            get
            {
                return InputFrequencyScalingTypeSetting.Value;
            }
            set
            {
                InputFrequencyScalingTypeSetting.Value = value;
            }
        }

        public double FixedInputSampleRate
        {
            get { return FixedInputSampleRateSetting.Value; }
            set
            {
                FixedInputSampleRateSetting.Value = value;
            }
        }

        public int BitDepth
        {
            get { return BitDepthSetting.Value; }
            set
            {
                BitDepthSetting.Value = value;
            }
        }

        public void Dispose()
        {
            // Each setting is disposed and then set to null. After this, forwarding properties
            // such as PhysicalLayer dereference null and cannot be used.
            PhysicalLayerModeSetting.Dispose();
            PhysicalLayerModeSetting = null;
            InputFrequencyScalingTypeSetting.Dispose();
            InputFrequencyScalingTypeSetting = null;
            FixedInputSampleRateSetting.Dispose();
            FixedInputSampleRateSetting = null;
            BitDepthSetting?.Dispose();
            BitDepthSetting = null;
        }

        /// <summary>
        /// Maps a command enum to the byte value of the matching SwitchLogicalCecOpcode member; for
        /// example, TerminateArc gives (byte)SwitchLogicalCecOpcode.TerminateArc. InitializeArc,
        /// and any value without a case, gives null, which SendCec passes on unchanged as the
        /// opcode.
        /// </summary>
        public static byte? CecCommandEnumToCecOpcode(CecCommandTypeEnum cecEnum)
        {
            switch (cecEnum)
            {
                case CecCommandTypeEnum.InitializeArc: return null;
                case CecCommandTypeEnum.InitiateArc: return (byte)SwitchLogicalCecOpcode.InitiateArc;
                case CecCommandTypeEnum.ReportArcInitiated: return (byte)SwitchLogicalCecOpcode.ReportArcInitiated;
                case CecCommandTypeEnum.RequestArcInitiation: return (byte)SwitchLogicalCecOpcode.RequestArcInitiation;
                case CecCommandTypeEnum.ReportArcTerminated: return (byte)SwitchLogicalCecOpcode.ReportArcTerminated;
                case CecCommandTypeEnum.RequestArcTermination: return (byte)SwitchLogicalCecOpcode.RequestArcTermination;
                case CecCommandTypeEnum.TerminateArc: return (byte)SwitchLogicalCecOpcode.TerminateArc;
            }
            return null;
        }
        public void SerializeReportSettings(Reports.ReportSection section)
        {
            // Only the physical layer goes into the report, as the resource string that
            // ResourceService returns for the current enum value. The other three settings are not
            // reported here.
            section.AddSetting(ReportLabel.ArcPhysicalLayer, ResourceService.GetString(PhysicalLayer));
        }
    }
}
