using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using IO = System.IO;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// HDMI 2.0 eARC output settings
    /// </summary>
    public class Hdmi2EArcOutputSettings : DigitalOutputSettings, IHdmi2EArcOutputSettings
    {
        private ICustomKind_ReadOnly<byte[]> _cdsData;

        /// <summary>
        /// Audio format setting
        /// </summary>
        public EnumSetting<EArcAudioFormat> AudioFormatSetting { get; private set; }

        /// <summary>
        /// Creates an instance of this object
        /// </summary>
        public Hdmi2EArcOutputSettings(SignalPathSetupContext context)
            : base(context)
        {
            // The null argument leaves every audio format value selectable; the setting wraps the
            // shared state value rather than copying it.
            AudioFormatSetting = new EnumSetting<EArcAudioFormat>(context.Hdmi2EArcOutput.AudioFormat, null);
            _cdsData = OmManager.Instance.Statebase.EArcTxCdsData;
        }

        /// <summary>
        /// Event raised when the CDS data changes.
        /// </summary>
        public event EventHandler CdsDataChanged
        {
            // The handlers attach directly to the state value, so subscribers hear every CDS
            // change, including ones not made through this object.
            add { _cdsData.ValueChanged += value; }
            remove { _cdsData.ValueChanged -= value; }
        }

        /// <summary>
        /// Indicates whether CDS data is available.
        /// </summary>
        public bool HasCdsData => _cdsData.Value != null && _cdsData.Value.Length > 0;

        /// <summary>
        /// EARC audio format
        /// </summary>
        public EArcAudioFormat AudioFormat
        {
            get { return AudioFormatSetting.Value; }
            set { AudioFormatSetting.Value = value; }
        }

        /// <summary>
        /// Saves the CDS data to a file.
        /// </summary>
        public bool SaveCds(string fileName)
            => InvokeServices.DoInvoke(() =>
            {
                // Null and empty CDS data are both treated as absent, so no empty file is ever
                // written.
                if (HasCdsData)
                {
                    // WriteAllBytes creates or overwrites the file; a bad path throws out through
                    // DoInvoke.
                    IO.File.WriteAllBytes(fileName, _cdsData.Value);
                    return true;
                }
                return false;
            });

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            AudioFormatSetting?.Dispose();
            AudioFormatSetting = null;
            // Dropping the reference makes later use of CDS members fail instead of reading stale
            // state.
            _cdsData = null;
            base.Dispose();
        }

        /// <summary>
        /// This class's settings are added before the base ones, so the audio format appears first
        /// in the report section.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            /* AudioFormat */ section.AddSetting(ReportLabel.AudioFormat_Label, AudioFormatSetting);

            base.SerializeReportSettings(section);
        }
    }
}
