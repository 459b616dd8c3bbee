using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    ///     A DIM Generator used with the DIM measurement.
    /// </summary>
    public class DimGenerator : BaseGenerator, IDimImdGenerator
    {
        /// <summary>
        /// private readonly item - for use with invokable statevars
        /// </summary>
        private readonly DimGeneratorKind _dimGenerator;
        private IGeneratorOnOff _measurement;
        private BoolSetting _analogAutoRangeSetting;
        private bool disposed;

        /// <summary>   Gets the waveform setting. </summary>
        /// <value>The waveform.</value>
        public EnumSetting<DimWaveform> WaveformSetting { get; private set; }


        /// <summary>   Gets the sine Frequency. </summary>
        /// <value>The sine Frequency.</value>
        public DoubleReadOnlySetting SineFreqSetting { get; private set; }

        /// <summary>
        /// Gets the square frequency - readonly
        /// </summary>
        public DoubleReadOnlySetting SquareFreqSetting { get; private set; }

        #region Internal members

        /// <summary>
        /// Returns and instance of DimGenerator (<see cref="DimGenerator"/>).
        /// </summary>
        /// <param name="gen">The Dim Genteraotr Kind</param>
        /// <param name="measurement">The Analog-based IGeneratorOnOff state variable kind</param>
        /// <param name="setup">The associated SignalPathSetupContext</param>
        internal DimGenerator(DimGeneratorKind gen, IGeneratorOnOff measurement, SignalPathSetupContext setup) : base(setup, gen, null)
        {
            // The generator kind is kept so that On can read its on/off state variable directly.
            _dimGenerator = gen;
            WaveformSetting = new EnumSetting<DimWaveform>(gen.SelectedDimWaveform);
            // Each setting is inserted after the previous label, giving the report order
            // Generator, waveform, square frequency, sine frequency.
            InsertSettingAfter(ReportLabel.OscillatorWaveform, WaveformSetting, ReportLabel.Generator);
            // Both frequencies are read-only because they read back values computed in the
            // controller, which change with the selected waveform.
            SquareFreqSetting = new DoubleReadOnlySetting(gen.SquareFrequency, setup.UnitReferences);
            InsertSettingAfter(ReportLabel.DimSquareFrequency, SquareFreqSetting, ReportLabel.OscillatorWaveform);
            SineFreqSetting = new DoubleReadOnlySetting(gen.SineFrequency, setup.UnitReferences);
            InsertSettingAfter(ReportLabel.DimSineFrequency, SineFreqSetting, ReportLabel.DimSquareFrequency);
            _analogAutoRangeSetting = new BoolSetting(setup.AnalogRangesSetting.AutoRange);
            // Switching the generator goes through this measurement object, while reading the
            // state goes through the generator kind.
            _measurement = measurement;
        }


        /// <inheritdoc/>
        public IBoolSetting AnalogAutoRange => _analogAutoRangeSetting;

        /// <summary>
        /// Marked as an error-level obsolete member, so any code that uses it fails to compile; it
        /// only returns null.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public IGeneratorLevels AnalogLevels => null;

        /// <summary>
        /// DIM GENERATOR
        /// Sine frequency, this will read back the value computed in the controller.  This value will change, depending on the DimWaveform in use.
        /// However, the Frequency remains constant during the test. The value, therefore, should only be read while using the test to update the display.
        /// You may find this property useful when using the DIM waveform Normal at different sample rates
        /// </summary>
        public double SineFrequency => SineFreqSetting.Value;

        /// <summary>
        /// DIM GENERATOR
        /// The square frequency, this will read back the value computed in the controller.  This value will change, depending on the DimWaveform in use.
        /// However, the Frequency remains constant during the test. The value, therefore, should only be read while using the test to update the display.
        /// You may find this property useful when using the DIM waveform Normal at different sample rates.
        /// </summary>
        public double SquareFrequency => SquareFreqSetting.Value;

        /// <summary>	
        /// To determine if the DimMeasurment generator is on or 
        /// turn the DimMeasurment generator on or off
        /// </summary>
        public bool On
        {
            get
            {
                // Reads and writes are marshalled through InvokeServices.DoInvoke, so the state
                // variable is only touched in that invoke context.
                return InvokeServices.DoInvoke(() => _dimGenerator.On.Value);
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Turning the generator on or off is delegated to the measurement rather than
                    // written to the On state variable.
                    if (value)
                        _measurement.TurnGeneratorOn();
                    else
                        _measurement.TurnGeneratorOff();
                });
            }
        }


        /// <summary>	The oscillator waveform. </summary>
        /// <value>The waveform.</value>
        public DimWaveform Waveform { get { return WaveformSetting.Value; } set { WaveformSetting.Value = value; } }


        /// <summary>Indicates whether the generator is bit-exact. </summary>
        protected override bool IsBitExact => false;
        #endregion

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Auto-range and the frequency settings use null-conditional disposal, but
                        // the waveform setting does not and will throw if it is already null.
                        _measurement = null;
                        _analogAutoRangeSetting?.Dispose();
                        _analogAutoRangeSetting = null;
                        SquareFreqSetting?.Dispose();
                        SquareFreqSetting = null;
                        SineFreqSetting?.Dispose();
                        SineFreqSetting = null;
                        WaveformSetting.Dispose();
                        WaveformSetting = null; 
                    }
                    // The flag is set inside the try block, so it is not set if disposing a
                    // setting throws; the base is still disposed in the finally block.
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
