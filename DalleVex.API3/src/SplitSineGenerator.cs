namespace DalleVex.API3
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///A Split Sine Wave generator.
    ///</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SplitSineGenerator
    {

        /// <summary>
        /// The wrapped COM object; all members forward to it.
        /// </summary>
        internal DalleVex.API.ISplitSineGenerator Instance { get; }
        internal SplitSineGenerator(DalleVex.API.ISplitSineGenerator instance)
        {
            // Stored once; no null check.
            this.Instance = instance;
        }
        
        /// <summary>
        ///Specifies the sine test tone generation parameters for signal with two sine test 
        ///tones combined by summation.
        ///</summary>
        /// <returns>Returns an object of type SineDualGenerator.</returns>
        public SineDualGenerator SineDual
        {
            get
            {
                // A new SineDualGenerator wrapper is made on each read, over the same underlying
                // generator.
                return new SineDualGenerator(this.Instance.SineDual);
            }
        }
        
        /// <summary>
        ///Specifies the sine test tone generation parameters for sine 
        ///sweep test tones with a varying phase shift between an analog and a digital test 
        ///tone.
        ///</summary>
        /// <returns>Returns an object of type SineVarPhaseGenerator.</returns>
        public SineVarPhaseGenerator SineVarPhase
        {
            get
            {
                // A new wrapper is made on each read.
                return new SineVarPhaseGenerator(this.Instance.SineVarPhase);
            }
        }
        
        /// <summary>
        ///Specifies the waveform of the generator. 
        ///</summary>
        public string Waveform
        {
            get
            {
                // Reached by casting to IWaveformGenerator; InvalidCastException if the object
                // lacks it.
                return ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform;
            }
            set
            {
                ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform = value;
            }
        }
        
        /// <summary>
        /// The names a caller may assign to Waveform; the setter does not check against this list.
        /// </summary>
        public string[] WaveformNames
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)this.Instance).WaveformNames;
            }
        }
    }
}
