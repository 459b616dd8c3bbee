namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System;
    using API;
    using Application;
    using Core;
    using Om.Common;
    using Om.Services;
    using Om.Wave;

    /// <summary>
    /// Waveform-file generator that raises events when its generator type or its signal changes.
    /// </summary>
    public interface IBaseWaveformGenerator : IArbitraryGenerator
    {
        /// <summary>
        /// load up the specified file using the options passed in.
        /// </summary>
        /// <param name="fileName">file to load</param>
        void LoadWaveformFileFromUI(string fileName);

        WaveformFileSettings InternalWaveformSettings { get; }


        /// <summary>
        /// Raised when the generator type changes, separately from SignalChanged.
        /// </summary>
        event EventHandler GeneratorTypeChanged;
        event EventHandler SignalChanged;
    }
}
