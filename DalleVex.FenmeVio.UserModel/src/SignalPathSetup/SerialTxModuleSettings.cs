/*
 * Wraps the serial transmitter state variables in setting objects: dither, the scale-frequency-by
 * choice, a fixed rate, and one bool selector per data line. These are exposed both as setting
 * objects and as plain-valued API members. ValuesChanged subscribers are attached to the state
 * variables and to every data-line selector. Data-line access and the measured clock rate go
 * through InvokeServices.DoInvoke. Dispose releases the settings this class created before calling
 * the base.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using Unit = DalleVex.Core.Unit;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// This class contains a collection of setting wrapper objects for the signal path setup space.
    /// </summary>
    public class SerialTxModuleSettings : SerialBaseModuleSettings, ISerialDigitalTransmitterSettings
    {
        private BoolSetting ditherSetting;
        /// <summary>
        /// Specifies the Scale Frequency By setting.
        /// </summary>
        public EnumSetting<ScaleDigitalOutputFreqBy> ScaleFreqBySetting { get; private set; }
        /// <summary>
        /// Specifies the Fixed Rate setting.
        /// </summary>
        public DoubleSetting FixedRateSetting { get; private set; }
        /// <summary>
        /// This is the same SerialTxVars instance handed to the base constructor. It backs the
        /// read-only states, the save file and the change event.
        /// </summary>
        private readonly SerialTxVars serialVars;

        /// <summary>
        /// Holds one selector per state-variable data line. Index 0 is the first line, and both
        /// SerialDataLine.ToInt and the labels rely on this order.
        /// </summary>
        private BoolSetting[] dataLineSelectors;

        internal SerialTxModuleSettings(SignalPathSetupContext context)
            : base(context.SerialTx, context.UnitReferences, isInput: false)
        {
            serialVars = context.SerialTx;
            this.ditherSetting = new BoolSetting(context.SerialTx.Dither);
            this.ScaleFreqBySetting 
                = new EnumSetting<ScaleDigitalOutputFreqBy>(context.SerialTx.ScaleFreqBy);
            this.FixedRateSetting = new DoubleSetting(context.SerialTx.FixedRate, context.UnitReferences);

            // The array length follows the number of data-line state variables rather than a fixed
            // count.
            this.dataLineSelectors = new BoolSetting[context.SerialTx.DataLineSelector.Length];
            for (int i = 0; i < dataLineSelectors.Length; i++)
            {
                dataLineSelectors[i] = new BoolSetting(context.SerialTx.DataLineSelector[i]);
            }
        }

        /// <summary>
        /// Attaches a handler to the state-variable event and to each data-line selector. To detach
        /// it from all of them, remove the same delegate.
        /// </summary>
        public override event EventHandler ValuesChanged
        {
            add
            {
                serialVars.ValuesChanged += value;
                foreach (BoolSetting setting in dataLineSelectors)
                {
                    setting.ValueChanged += value;
                }
            }
            remove
            {
                serialVars.ValuesChanged -= value;
                foreach (BoolSetting setting in dataLineSelectors)
                {
                    setting.ValueChanged -= value;
                }
            }
        }

        /// <summary>
        /// Add setting items to indicated ReportSection
        /// </summary>
        /// <param name="section">ReportSection to which settings are added</param>
        public override void SerializeReportSettings(ReportSection section)
        {
            // The base settings go first, so the dither On/Off line comes after them in the
            // report.
            base.SerializeReportSettings(section);
            section.AddSetting(ReportLabel.SerialTxDither,
                               ditherSetting.Value
                                   ? DalleVex.Core.ResourceService.ToResourceString(
                                       DalleVex.Core.ResourceString.TheAppStates_Serialzation_On)
                                   : DalleVex.Core.ResourceService.ToResourceString(
                                         DalleVex.Core.ResourceString.TheAppStates_Serialzation_Off));
        }

        /// <summary>
        /// Get the Dither Setting
        /// </summary>
        public IBoolSetting DitherSetting
        {
            get { return ditherSetting; }
        }

        /// <summary>
        /// Get the read-only state for Slave Mode
        /// </summary>
        public IBoolKind_ReadOnly IsSlaveMode
        {
            get { return this.serialVars.IsSlaveMode; }
        }

        /// <summary>
        /// Get the read-only state for IsMckRateActive
        /// </summary>
        public IBoolKind_ReadOnly IsMckRateActive
        {
            get { return this.serialVars.ComputedMckRateActive; }
        }

        /// <summary>
        /// i is zero-based; an index outside the selectors throws IndexOutOfRangeException.
        /// </summary>
        public IBoolSetting GetDataLineSelector(int i)
        {
            return dataLineSelectors[i];
        }

        /// <summary>
        /// Create a new Save File object for this module's settings
        /// </summary>
        /// <returns>A new SaveFile object</returns>
        protected override SaveFile GetFile()
        {
            // Each call builds a new SerialTxFile bound to the shared state variables.
            return new SerialTxFile(serialVars);
        }

        public override bool IsDataOutput
        {
            get { return true; }
        }

        /// <summary>
        /// Free resources in module settings.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // Every owned setting is disposed and its field nulled before base disposal. Any later
            // use of these members on this object throws NullReferenceException.
            this.ditherSetting.Dispose();
            this.ditherSetting = null;
            this.ScaleFreqBySetting.Dispose();
            this.ScaleFreqBySetting = null;
            this.FixedRateSetting.Dispose();
            this.FixedRateSetting = null;

            for (int i = 0; i < dataLineSelectors.Length; i++)
            {
                dataLineSelectors[i].Dispose();
                dataLineSelectors[i] = null;
            }
            dataLineSelectors = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// When SingleDataLine is false, every line gets a label; when it is true, only enabled
        /// lines do. Labels use a 1-based number, so with only the selector at index 2 on under
        /// single-line mode the result is one label ending in 3.
        /// </summary>
        public override string[] GetDataLineLabels()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < dataLineSelectors.Length; i++)
            {
                if (dataLineSelectors[i].Value || !SingleDataLine)
                {
                    list.Add(UserModelResources.Data + (i+1));
                }
            }
            return list.ToArray();
        }


        #region IAudioAnalyzer_SignalPathSetup_SerialDigitalConverterSettings Members

        #region Properties
        /// <inheritdoc />
        public ScaleDigitalOutputFreqBy ScaleFreqBy
        {
            get { return ScaleFreqBySetting.Value; }
            set { ScaleFreqBySetting.Value = value; }
        }
        /// <inheritdoc />
        public double ScaleFreqByFixedRate
        {
            get { return FixedRateSetting.Value; }
            set { FixedRateSetting.Value = value; }
        }
        /// <inheritdoc />
        [Obsolete("this property is obsolete")]
        public ScaleSerialOutputFreqBy MasterClockFrequencyScaling
        {
            // This always reports Fixed32FS, and assigning to it has no effect.
            get { return ScaleSerialOutputFreqBy.Fixed32FS; }
            set { }
        }
        /// <inheritdoc />
        [Obsolete("This property is obsolete. Use ScaleFreqByFixedRate instead.", true)]
        public IDoubleSetting MasterClockFixedRate
        {
            // Marked obsolete with error set to true, so compiled code that uses it fails. It
            // still returns the fixed-rate setting.
            get { return this.FixedRateSetting; }
        }
        /// <inheritdoc />
        public double MasterClockMeasuredRate
        {
            get
            {
                // Reads the computed master-clock rate from the active signal path's serial
                // transmitter and converts it from Hertz to Hertz as a double.
                return InvokeServices.DoInvoke(() =>
                    OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences.Value.GetDouble(OmManager.Instance.ActiveSignalPath.SignalPathSetup.SerialTx.ComputedMckRate.Value, Unit.Hertz, Unit.Hertz));
            }
        }


        #endregion
        #endregion

        /// <inheritdoc />
        public bool GetDataLineEnabled(SerialDataLine dataLine)
        {
            // ToInt maps Slot1 through Slot4 to indexes 0 through 3, and any other data line
            // throws an API error.
            return InvokeServices.DoInvoke(() =>
                dataLineSelectors[dataLine.ToInt()].Value);
        }

        /// <inheritdoc />
        public void SetDataLineEnabled(SerialDataLine dataLine, bool enabled)
        {
            InvokeServices.DoInvoke(() =>
                dataLineSelectors[dataLine.ToInt()].Value = enabled);
        }

        /// <inheritdoc />
        public bool Dither
        {
            get { return ditherSetting.Value; }
            set { ditherSetting.Value = value; }
        }
    }
}
