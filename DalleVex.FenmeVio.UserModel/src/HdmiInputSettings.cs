/*
 * Presents the HDMI input part of the signal path setup as plain properties. The constructor wraps
 * four statevars of the given SignalPathSetupContext in setting objects, and each property reads
 * and writes through its setting's Value. The custom EDID goes straight to its statevar instead.
 * The EDID read helpers return bytes without storing them. SerializeReportSettings writes the CEC
 * and EDID mode lines to a report, and Dispose releases the settings.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.EDID;

namespace DalleVex.FenmeVio.UserModel
{
	public class HdmiInputSettings : MarshalByRefObject,IHdmiInputSettings
    {
        /// <summary>
        /// Kept after construction only for SinkCustomEdid, which reaches HdmiInput.CustomEdid
        /// through it on every get and set.
        /// </summary>
        private SignalPathSetupContext _setup;

        public BoolSetting DisableCecSetting { get; private set; }

        public EnumSetting<HdmiSinkEdidType> SinkEdidTypeSetting {get; private set; }

        public EnumSetting<CecDeviceType> CecLogicalAddressSetting {get; private set; }

        public IntSetting DigitalInputBitDepthSetting { get; private set; }

        /// <summary>
        /// Each setting is bound once to its statevar here, so context.HdmiInput must be non-null
        /// when this runs.
        /// </summary>
        internal HdmiInputSettings(SignalPathSetupContext context)
        {
            _setup = context;
            DisableCecSetting = new BoolSetting(context.HdmiInput.DisableCecForwarding);
            SinkEdidTypeSetting = new EnumSetting<HdmiSinkEdidType>(context.HdmiInput.SinkEdidType);
            // Free is excluded as a logical address choice by IncludeLogicalAddress.
            CecLogicalAddressSetting = new EnumSetting<CecDeviceType>(context.HdmiInput.LogicalAddr, IncludeLogicalAddress);
            DigitalInputBitDepthSetting = new IntSetting(context.DigitalInputBitDepth);
        }

        private bool IncludeLogicalAddress(CecDeviceType cec)
        {
            return cec != CecDeviceType.Free;
        }

        #region IHdmiInputSettings Members

        public bool DisableCECForwarding
        {
            get { return DisableCecSetting.Value; }
            set { DisableCecSetting.Value = value; }
        }

        public HdmiSinkEdidType SinkEdidType
        {
            get { return SinkEdidTypeSetting.Value; }
            set { SinkEdidTypeSetting.Value = value; }
        }

        public byte[] SinkCustomEdid
        {
            // The custom EDID bypasses the setting wrappers and is read and written straight on
            // the statevar through InvokeServices.
            get { return InvokeServices.DoInvoke(() => _setup.HdmiInput.CustomEdid.Value); }
            set { InvokeServices.DoInvoke(() => _setup.HdmiInput.CustomEdid.Value = value); }
        }

        public CecDeviceType CecLogicalAddress
        {
            get { return CecLogicalAddressSetting.Value; }
            set { CecLogicalAddressSetting.Value = value; }
        }

        public int BitDepth
        {
            get { return DigitalInputBitDepthSetting.Value; }
            set { DigitalInputBitDepthSetting.Value = value; }
        }

        /// <summary>
        /// Returns only the parsed bytes and stores nothing; a caller that wants them applied
        /// assigns the result to SinkCustomEdid.
        /// </summary>
        public byte[] ReadEdidFromFile(string fileName)
        {
            return InvokeServices.DoInvoke(() =>
            {
                EdidPropertyRules rules = new EdidPropertyRules();
                // Parsing runs inside the invoke, so a bad file throws to the caller from there.
                Edid edid = new Edid(fileName, rules);
                return edid.GetBytes();
            });
        }

        /// <summary>
        /// Reads the sink EDID from the global OmManager statebase rather than from _setup, so it
        /// does not depend on the context passed to the constructor.
        /// </summary>
        public byte[] ReadEdidFromAuxOut()
        {
            // An absent sink EDID becomes an empty array, so callers never get null.
            return InvokeServices.DoInvoke(() =>OmManager.Instance.Statebase.EdidDataSink.Value ?? new byte[0]);
        }

        #endregion

        /// <summary>
        /// Only two lines are written; the CEC logical address and bit depth are left out of the
        /// report.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            // The report line carries the HdmiCecEnable label but prints the DisableCECForwarding
            // value as Yes or No.
            section.AddSetting(ReportLabel.HdmiCecEnable, DisableCECForwarding ? UserModelResources.Yes : UserModelResources.No);
            section.AddSetting(ReportLabel.HdmiEdidMode, SinkEdidTypeSetting.Value.GetString());
        }

        /// <summary>
        /// Each setting is disposed before its property is cleared, so the wrappers can release
        /// their own hooks first; after this, every property accessor meets a null reference.
        /// </summary>
        public void Dispose()
        {
            // Clearing _setup makes SinkCustomEdid throw after Dispose.
            _setup = null;
            DisableCecSetting.Dispose();
            DisableCecSetting = null;
            SinkEdidTypeSetting.Dispose();
            SinkEdidTypeSetting = null;
            CecLogicalAddressSetting.Dispose();
            CecLogicalAddressSetting = null;
            DigitalInputBitDepthSetting.Dispose();
            DigitalInputBitDepthSetting = null;
        }
    }
}
