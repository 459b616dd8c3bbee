using System;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the chirp measurements share (continuous sweep, frequency response, acoustic
    /// response, impedance/Thiele-Small, loudspeaker production test): the chirp settings, and
    /// the amplifier gain and added-mass passes of the loudspeaker measurements.
    /// </summary>
    public abstract class ChirpBaseMeasurementKind : MeasurementContextKind<ChirpBaseSettingsKind>
    {
        /// <summary>The frequencies a stepped measurement of the amplifier or the driver is made at.</summary>
        public const int ProbePoints = 31;

        protected ChirpBaseMeasurementKind(bool isAcousticResponse = false, bool canMeasureImpedance = false, bool canMeasureAddedMass = false)
            : base(new ChirpBaseSettingsKind(isAcousticResponse, canMeasureImpedance, canMeasureAddedMass))
        {
            AddedMassImpedance = AddTransient(new CustomKind<Om.Common.OmDataArray>("AddedMassImpedance"));
            AddMeasurementFilters();
        }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }

        /// <summary>The driver's impedance (ohms against frequency) from the last added-mass or known-volume pass, or null.</summary>
        public CustomKind<Om.Common.OmDataArray> AddedMassImpedance { get; }

        /// <summary>
        /// Measures the amplifier's gain and phase over the chirp's range: a sine at each
        /// frequency, the correction channel against what is played. The result is shown on the
        /// amplifier gain graph.
        /// </summary>
        public void MeasureCorrectionCurve(MeasurementProgressEventHandler progress)
        {
            ChirpGeneratorKind generator = Settings.Generator;
            ImpedanceAnalysisSettingsKind impedance = Settings.ImpedanceAnalysisSettings;
            double[] frequencies = SteppedSineProbe.LogFrequencies(generator.StartFreqClipped.Value, generator.StopFreqClipped.Value, ProbePoints);
            SteppedSineProbe.Measure(SetupContext, generator, frequencies, impedance.ChannelSettings.CorrectionChannel.Value, -1, progress, out double[] gains, out double[] phases);
            impedance.AmplifierGainGraph.SetResponse(frequencies, gains, phases);
        }

        /// <summary>
        /// The second pass of the added-mass or known-volume method: the driver's impedance over
        /// the chirp's range, from its drive and sense voltages and the sense resistance.
        /// </summary>
        public void StartAddedMassKnownVolumeMeasurement(MeasurementProgressEventHandler progress)
        {
            ChirpGeneratorKind generator = Settings.Generator;
            DriverChannelSettingsKind driver = Settings.ImpedanceAnalysisSettings.ChannelSettings.Drivers.Items[0];
            double[] frequencies = SteppedSineProbe.LogFrequencies(generator.StartFreqClipped.Value, generator.StopFreqClipped.Value, ProbePoints);
            SteppedSineProbe.Measure(SetupContext, generator, frequencies, driver.VdrvrChannel.Value, driver.VsenseChannel.Value, progress, out double[] ratios, out _);
            double resistance = driver.ExternalResistance.Value;
            var impedance = new double[ratios.Length];
            for (int i = 0; i < ratios.Length; i++)
                impedance[i] = resistance * Math.Max(0, ratios[i] - 1);
            ChangeBatch.Commit(new ScalarChange(AddedMassImpedance, new Om.Common.OmDataArray(frequencies, impedance)));
        }
    }
}
