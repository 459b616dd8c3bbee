namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System;
    using API;
    using FenmeVio.State.Facade.EAWfForm;
    using FenmeVio.State.Facade.OmManager;
    using FenmeVio.State.Facade.WfmRendererManager;
    using FenmeVio.State.Statebase.State;
    using Application;
    using Core;
    using Om.Common;
    using Om.Services;
    using Om.Wave;
    using UI.ModelServices;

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
