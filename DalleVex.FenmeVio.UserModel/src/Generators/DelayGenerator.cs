using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    ///     A helper class for the delay measurements.
    /// </summary>
    public class DelayGenerator : BaseGenerator, IDelayGenerator
    {

        #region Private fields

        private bool _disposed;

        #endregion

        #region Internal structures

        /// <summary>
        ///  enum setting for selecting the type of sequence
        /// </summary>
        public EnumSetting<DelayStimulusType> SequenceTypeSetting { get; private set; }
        /// <summary>
        ///  enum setting for selecting the sequence length
        /// </summary>
        public EnumSetting<DelayStimulusSequenceLength> SequenceLengthSetting { get; private set; }
        /// <summary>
        /// enum setting for selecting the noise shape
        /// </summary>
        public EnumSetting<NoiseShape> NoiseShapeSetting { get; private set; }
    
        #endregion

        /// <summary>
        ///  Returns the on/off state of the generator channels
        /// </summary>
        public ObservableCollection<GeneratorChannelOnOff> GeneratorChannels => GeneratorChannelOn;

        #region Internal members

        /// <summary>
        /// Creates an instance of a DelayGenerator
        /// </summary>
        /// <param name="settings">The measurment settings kind for the Delay Measurement</param>
        internal DelayGenerator(DelaySettingsKind settings, SignalPathSetupContext setup) : base(setup, settings.Generator, null)
        {
            // The sequence type is registered on the report first, so it is listed ahead of the
            // noise shape and the sequence length.
            SequenceTypeSetting = new EnumSetting<DelayStimulusType>(settings.SequenceType);
            AddSettingToReport(ReportLabel.SequenceType, SequenceTypeSetting);

            // IncludeShape filters the noise shapes this generator offers: only Flat and
            // Psophometric pass, and any shape not named in the switch is rejected.
            NoiseShapeSetting = new EnumSetting<NoiseShape>(settings.Generator.NoiseShape, IncludeShape);
            AddSettingToReport(ReportLabel.NoiseShape, NoiseShapeSetting);
            
            SequenceLengthSetting = new EnumSetting<DelayStimulusSequenceLength>(settings.SequenceLength);
            AddSettingToReport(ReportLabel.SequenceLength, SequenceLengthSetting);
        }

        /// <summary>
        /// Returns true only for Flat and Psophometric; the brickwall shapes and any other value
        /// return false.
        /// </summary>
        private bool IncludeShape(NoiseShape noiseShape)
        {
            switch (noiseShape)
            {
                case NoiseShape.Flat:
                case NoiseShape.Psophometric:
                    return true;
                case NoiseShape.Brickwall16:
                case NoiseShape.Brickwall20:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A property to indicate if generator is bit-exact or not
        /// </summary>
        protected override bool IsBitExact => false;


        /// <summary>
        /// The number of samples needed for delay sequence.
        /// </summary>
        public DelayStimulusSequenceLength SequenceLength
        {
            get { return SequenceLengthSetting.Value; }
            set { SequenceLengthSetting.Value = value; }
        }


        /// <summary>
        /// The stimulus sequence type for the current delay sweep.
        /// </summary>
        public DelayStimulusType SequenceType
        {
            get { return SequenceTypeSetting.Value; }
            set { SequenceTypeSetting.Value = value; }
        }

        /// <inheritdoc />
        public NoiseShape NoiseShape
        {
            get { return NoiseShapeSetting.Value; }
            set { NoiseShapeSetting.Value = value; }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Guards against a second dispose, since the settings are set to null after the first
            // one and would throw on reuse.
            if (!_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        SequenceTypeSetting.Dispose();
                        SequenceTypeSetting = null;
                        SequenceLengthSetting.Dispose();
                        SequenceLengthSetting = null;
                        NoiseShapeSetting.Dispose();
                        NoiseShapeSetting = null;
                    }
                }
                finally
                {
                    // The base is disposed in the finally block, so it is released even if
                    // disposing one of the settings throws.
                    base.Dispose(disposing);
                }
            }
            // This is set even when the base dispose throws, so a later call does not repeat the
            // cleanup.
            _disposed = true;
        }

        #endregion
    }
}
