using System.Runtime.InteropServices;
using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.API3 {
    ///<summary>Provides control over the stepped level sweep generator settings.</summary>
    ///<remarks>This object is accessible through the <see cref="SteppedLevelSweepMeasurement.Generator">SteppedLevelSweepMeasurement.Generator</see> object.</remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedLevelSweepGenerator {

        /// <summary>
        /// The COM generator behind this wrapper; channel members call it directly, while the
        /// waveform and split-sine members cast it.
        /// </summary>
        internal ISteppedLevelSweepGenerator Instance { get; }

        /// <summary>
        /// Internal so that only this assembly can build the wrapper; the instance is stored
        /// without a null check.
        /// </summary>
        internal SteppedLevelSweepGenerator(ISteppedLevelSweepGenerator instance) 
         => Instance = instance;

        /// <summary>
        /// Gets or sets a value to indicate whether analog sine generator signal, when
        /// selected, should be from a dedicated 10 kHz master clock (High Performance
        /// mode) or from the flexible variable-rate master clock that can also allow
        /// the generator to run in synchrony at different sample rates.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode {
            // Forwarded unchanged; the choice of clock mode is checked, if at all, by the wrapped
            // object.
            get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; }
            set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        }

        ///<summary>Address the uneven response of some TelviRix instruments. Valid for FenmeVio, TelviRix525 and TelviRix585 instruments only.</summary>
        public bool PrecisionTune {
            // Forwarded unchanged with no instrument check here.
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }

        ///<summary>Gets the zero-to-peak voltage starting value for the sweep.</summary>
        ///<example>
        ///<code lang="cs">
        ///// Set the sweep parameters.
        ///TelviRix.SteppedLevelSweep.Generator.Offset.Value = 0;
        ///TelviRix.SteppedLevelSweep.Generator.AmplitudeStart.Value = 1;
        ///TelviRix.SteppedLevelSweep.Generator.AmplitudeStop.Value = 10;
        ///TelviRix.SteppedLevelSweep.Generator.Frequency.Value = 1000;
        ///// Set Output1 level and enable.
        ///TelviRix.SteppedLevelSweep.Generator.Levels.Out1.Value = 1;
        ///TelviRix.SteppedLevelSweep.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out1, true);
        ///// Disable Output2.
        ///TelviRix.SteppedLevelSweep.Generator.Levels.Out2.Value = 1;
        ///TelviRix.SteppedLevelSweep.Generator.SetChannelEnabled(TelviRix.OutputChannelIndex.Out2, false);
        ///</code>
        ///</example>
        public DoubleSetting AmplitudeStart { get { return new DoubleSetting(Instance.AmplitudeStart); } }
        ///<summary>Gets the zero-to-peak voltage stopping value for the sweep.</summary>
        public DoubleSetting AmplitudeStop { get { return new DoubleSetting(Instance.AmplitudeStop); } }
        ///<summary>Gets the voltage offset value for the sweep.</summary>
        public DoubleSetting Offset { get { return new DoubleSetting(Instance.Offset); } }
        ///<summary>Gets the frequency value for the sweep.</summary>
        public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
        ///<summary>Gets the <see cref="SweepParameters"/> sub-object for setting the sweep length and shape.</summary>
        public SweepParameters SweepParameters { get { return new SweepParameters(Instance.SweepParameters); } }

        ///<summary>Gets the selected <see cref="SplitSineGeneratorType">SplitSineGeneratorType</see> value, which describes the loaded signal generator settings.</summary>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.SteppedLevelSweep.Generator.SineDual.DualOutputMode = TelviRix.DualSineOutputMode.Antiphase;
        ///TelviRix.SteppedLevelSweep.Generator.SineVarPhase.Phase.Value = 180;
        ///</code>
        ///</example>
        public SplitSineGeneratorType Type { get { return (SplitSineGeneratorType)Instance.Type; } }

        ///<summary>Gets or sets which <see cref="NoiseShape"/> is the source, which is relevant only if the sine <see cref="Type" /> is set to <see cref="SplitSineGeneratorType.BandLimitedWhiteNoise"/> or <see cref="SplitSineGeneratorType.PinkNoise"/>.</summary>
        ///<example>
        ///<code lang="cs">
        ///// add level sweep
        ///var curMeas = TelviRix.Measurements.AddLevelSweep();
        ///// set noise shape to white
        ///curMeas.Generator.NoiseShape = TelviRix.NoiseShape.White;
        ///TelviRix.Trace(TelviRix.String.Format("Noise Shape is {0}", curMeas.Generator.NoiseShape));
        ///</code>
        ///</example>
        public NoiseShape NoiseShape {
            // Set whatever Type is loaded; this wrapper does not check that a noise type is
            // active.
            get { return (NoiseShape)Instance.NoiseShape; }
            set { Instance.NoiseShape = (DalleVex.API.NoiseShape)value; }
        }

        /// <summary>
        /// Allows a single generator channel to be enabled or disabled.
        /// </summary>
        /// <param name="ch">The generator channel to change or query to change</param>
        /// <param name="enabled">True to enable the channel, false to disable the channel</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        ///<summary>Enables or disables the specified generator channel.</summary>
        ///<param name="ch">The channel number.</param>
        ///<param name="enabled">True to enable, false to disable.</param>
        public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }
        /// <summary>
        /// Query whether the named generator channel is engaged.
        /// </summary>
        /// <param name="ch">The generator channel to change or query to change</param>
        /// <returns>Returns true if the channel is enabled, false if it is disabled</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        ///<summary>Report whether the specified generator channel is enabled.</summary>
        ///<param name="ch">The channel number.</param>
        ///<returns>True if the channel is enabled, false if it is disabled.</returns>
        public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }

        ///<summary>Gets the <see cref="SineDualGenerator">SineDual</see> sub-object.</summary>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.ActiveMeasurement.Generator.SineDual.DualOutputMode = TelviRix.DualSineOutputMode.Antiphase;
        ///</code>
        ///</example>
        public SineDualGenerator SineDual { get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); } }

        ///<summary>Gets the <see cref="SineVarPhaseGenerator">SineVarPhase</see> sub-object.</summary>
        ///<example>
        ///<code lang="cs">
        ///TelviRix.ActiveMeasurement.Generator.SineVarPhase.Phase.Value = 180;
        ///</code>
        ///</example>
        public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); } }

        ///<summary>Gets or sets the <see cref="Waveform">waveform</see> shape.</summary>
        ///<example>
        ///<code lang="cs">
        ///var meas = TelviRix.Measurements.Add(TelviRix.MeasurementType.AnalogSineHighZ);
        ///var waveforms = meas.Generator.WaveformNames;
        ///meas.Generator.Waveform = waveforms[0];
        /////See also SplitSineGenerator.Type.
        ///</code>
        ///</example>
        public string Waveform {
            // Cast to IWaveformGenerator at each call; the value is meant to be one of
            // WaveformNames but is not checked against it here.
            get { return ((IWaveformGenerator)Instance).Waveform; }
            set { ((IWaveformGenerator)Instance).Waveform = value; }
        }
        ///<summary>Gets all of the <see cref="WaveformNames">Waveform names</see> that are valid for this <see cref="Measurements.Generator"/>.</summary>
        ///<remarks>The names in the collection cannot be modified. <see cref="Waveform"/> expects a member of this collection as its input value.</remarks>
        public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }
    }
}
