/*
 * Holds the receive-side settings of the PSIO signal path, built from a SignalPathSetupContext.
 * The context's PsioRx state is also handed to the base class under the label "Rx". Each state
 * value is wrapped in a setting object that Dispose releases. Open and Save both run a guard
 * first, which refuses file access while receive is synced to transmit or loopback is on. After
 * the guard, both work through a PsioRxFile built over the same receive state.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.Core;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class PsioRxSettings : PsioBaseSettings, IPsioRxSettings
    {
        private readonly PsioRxKind _psioRxKind;

        public EnumSetting<MeasureJitterInputSignal> MeasureJitterSetting { get; private set;}
        public BoolSetting SyncRxToTxSetting { get; private set;}
        public BoolSetting SyncRxToTxVisibleSetting { get; private set; }
        public StringSetting SyncRxToTxTooltip { get; private set; }
        public BoolSetting SettingsActiveSetting { get; private set;}
        public BoolSetting LoopbackSetting { get; private set;}
        public StringSetting ConfigNameSetting { get; private set; }

        public PsioRxSettings(SignalPathSetupContext context):base(context.PsioRx,"Rx",context.UnitReferences)
        {
            // Jitter measurement comes from the first input channel's settings rather than from
            // PsioRx, so the context must hold at least one input. It is also the only setting
            // here that is added to the report.
            MeasureJitterSetting = new EnumSetting<MeasureJitterInputSignal>(context.InputSettings[0].MeasureJitter);
            AddSettingToReport(ReportLabel.Setting_SignalPathSetup_PsioRx, MeasureJitterSetting);

           
            SyncRxToTxSetting = new BoolSetting(context.PsioRx.SyncRxToTx);
            SyncRxToTxVisibleSetting = new BoolSetting(context.PsioRx.SyncRxToTxVisible);
            SyncRxToTxTooltip = new StringSetting(context.PsioRx.SyncRxToTxToolTip);
            SettingsActiveSetting = new BoolSetting(context.PsioRx.SettingsActive);
            LoopbackSetting = new BoolSetting(context.PsioRx.Loopback);
            ConfigNameSetting =new StringSetting(context.PsioRx.ConfigName);
            _psioRxKind = context.PsioRx;
        }

        public MeasureJitterInputSignal MeasureInputSignalType
        {
            get { return MeasureJitterSetting.Value; }
            set { MeasureJitterSetting.Value = value;}
        }

        public bool SyncRxToTx
        {
            get { return SyncRxToTxSetting.Value; }
            set { SyncRxToTxSetting.Value = value; }            
        }

        protected PsioRxFile GetFile()
        {
            return new  PsioRxFile(_psioRxKind);
        }

        /// <summary>
        /// Throws APException with the localized message for the given error code. Sync is read
        /// through its wrapper, while loopback is read straight from the receive state.
        /// </summary>
        private void CheckIfCanOpenOrSaveSettingsFile(APError error)
        {
            if (SyncRxToTxSetting.Value || _psioRxKind.Loopback.Value)
                throw new APException(ResourceService.GetString(error),error);
        }

        public override void Open(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                CheckIfCanOpenOrSaveSettingsFile(APError.OpenRxSettings);
                var file = GetFile();
                // The extension picks the loader: a PsioRx settings file goes through Load, a
                // DsioRx settings file through LoadDsioRxFile, and any other name is passed over
                // without loading or error. EndsWith is case-sensitive, so the extension must
                // match exactly.
                if(fileName.EndsWith(FilePath.GetFileExtension(FilePath.FileType.PsioRxSettings)))
                    file.Load(fileName);
                else if(fileName.EndsWith(FilePath.GetFileExtension(FilePath.FileType.DsioRxSettings)))
                    file.LoadDsioRxFile(fileName);
            });
        }
        public override void Save(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                CheckIfCanOpenOrSaveSettingsFile(APError.SaveRxSettings);
                // Saving has no extension switch; the same PsioRxFile writer is used for every
                // file name.
                GetFile().Save(fileName);
            });
        }
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first. Then every wrapper created in the constructor is
            // disposed and cleared.
            base.Dispose(disposing);
            MeasureJitterSetting.Dispose();
            MeasureJitterSetting = null;
            SyncRxToTxSetting.Dispose();
            SyncRxToTxSetting = null;
            SyncRxToTxVisibleSetting.Dispose();
            SyncRxToTxVisibleSetting = null;
            SyncRxToTxTooltip.Dispose();
            SyncRxToTxTooltip = null;
            SettingsActiveSetting.Dispose();
            SettingsActiveSetting = null;
            ConfigNameSetting.Dispose();
            ConfigNameSetting = null;
            LoopbackSetting.Dispose();
            LoopbackSetting = null;
        }

    }
}
