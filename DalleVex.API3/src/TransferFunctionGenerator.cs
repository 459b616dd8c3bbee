/*
 * Wraps an APAPI.ITransferFunctionGenerator for COM callers, forwarding noise shape, output sample
 * rate, waveform loading, channel enabling and waveform selection straight to the wrapped
 * generator. WaveformFileSettings and Levels are returned in new wrappers on each read, and no
 * state is kept beyond the wrapped instance.
 */
using System.Runtime.InteropServices;
using APAPI = DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TransferFunctionGenerator
    {
        internal APAPI.ITransferFunctionGenerator Instance { get; }

        #region constructors

        /// <summary>
        /// TransferFunction.Generator calls this on each read, so many wrappers may exist at once.
        /// The argument is stored without a null check.
        /// </summary>
        internal TransferFunctionGenerator(APAPI.ITransferFunctionGenerator instance)
        {
            this.Instance = instance;
        }

        #endregion

        #region ITransferFunctionGenerator

        public APAPI.TransferFunctionNoiseShape NoiseShape
        {
            get { return this.Instance.NoiseShape; }
            set { this.Instance.NoiseShape = value; }
        }

        public double AnalogOutputSampleRate
        {
            get { return this.Instance.AnalogOutputSampleRate; }
            set { this.Instance.AnalogOutputSampleRate = value; }
        }

        #endregion

        #region IArbitraryGenerator

        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(this.Instance.WaveformFileSettings); }
        }

        public void LoadWaveformFile(string fileName)
        {
            this.Instance.LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            this.Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        #endregion

        #region IGenerator

        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(this.Instance.Levels); }
        }

        /// <summary>
        /// A channel can be given as the enum or as a plain int. Both overloads of each method
        /// forward unchanged, so an int outside the channel range is left to the instance to
        /// reject.
        /// </summary>
        public void SetChannelEnabled(APAPI.OutputChannelIndex ch, bool enabled)
        {
            this.Instance.SetChannelEnabled(ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            this.Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(APAPI.OutputChannelIndex ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }

        #endregion

        #region IWaveformGenerator

        /// <summary>
        /// A name string with no check here. WaveformNames lists the names the instance reports,
        /// but the setter does not compare the value against that list.
        /// </summary>
        public string Waveform
        {
            get { return this.Instance.Waveform; }
            set { this.Instance.Waveform = value; }
        }

        public string[] WaveformNames
        {
            get { return this.Instance.WaveformNames; }
        }

        #endregion
    }
}
