using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    /// <summary>
    /// Collection of Bench Mode measurement settings.
    /// </summary>
    public class BenchModeMeasurementCollection : MarshalByRefObject, IBenchModeMeasurementCollection, IDisposable
    {
        private readonly BenchModeKind _benchMode;

        #region Public and internal interfaces.

        /// <summary>
        /// Gets the bench mode FFT settings.
        /// </summary>
        public Measurements.FftAnalyzer FftSettings { get; private set; }

        /// <summary>
        /// Gets the bench mode stepped sweep settings.
        /// </summary>
        public SteppedSweepSettings SteppedSweepSettings { get; private set; }

        /// <summary>
        /// Gets the bench mode continuous sweep settings.
        /// </summary>
        public Measurements.ContinuousSweepAnalyzer ContinuousSweepSettings { get; private set; }

        /// <summary>
        /// Gets the bench mode acoustic response settings.
        /// </summary>
        public Measurements.ContinuousSweepAnalyzer AcousticResponseSettings { get; private set; }

        /// <summary>
        /// Gets the bench mode recorder settings.
        /// </summary>
        public RecorderSettings RecorderSettings { get; private set; }

        /// <summary>
        /// Gets the bench mode transfer function settings.
        /// </summary>
        public Measurements.TransferFunctionSettings TransferFunctionSettings { get; private set; }

        /// <summary>
        /// Initializes a new instance for the given bench mode.
        /// </summary>
        internal BenchModeMeasurementCollection(BenchModeKind benchMode, Measurements.SignalPathSetupMeasurement setup)
        {
            _benchMode = benchMode;
            // As in the analyzer, every measurement binds to the first signal path's setup only.
            var setupCtx = benchMode.SignalPaths[0].SignalPathSetup;

            // Each measurement gets a show action, start actions and running and file-analysis
            // checks, all keyed to its own BenchTestFunction so that displays and running state
            // stay separate.
            FftSettings = new Measurements.FftAnalyzer(setupCtx, setupCtx.SignalAnalyzerSettings, 
                () => ShowMeasurement(BenchTestFunction.FrequencyResponse), StartFft, DummyStartGenerator, setup.FindResultCollection(setupCtx.SignalAnalyzerSettings.ResultList),
                () => benchMode.IsRunning(BenchTestFunction.FrequencyResponse),
                () => benchMode.IsAnalyzingFiles(BenchTestFunction.FrequencyResponse));

            // The generator start is a no-op because bench mode has no separate generator command,
            // yet the constructors still require one.
            RecorderSettings = new RecorderSettings(setupCtx.TimeSweepSettings, () => ShowMeasurement(BenchTestFunction.Recorder), StartTimeRecorder, DummyStartGenerator,
                setup.FindResultCollection(setupCtx.TimeSweepSettings.ResultList), setup.ContextRecord,
                () => benchMode.IsRunning(BenchTestFunction.Recorder), () => benchMode.IsAnalyzingFiles(BenchTestFunction.Recorder));

            SteppedSweepSettings = new SteppedSweepSettings(setup, setupCtx.SteppedSweepSettings, () => ShowMeasurement(BenchTestFunction.SteppedSweep),
                StartSweep, DummyStartGenerator, () => benchMode.IsRunning(BenchTestFunction.SteppedSweep),
                () => benchMode.IsAnalyzingFiles(BenchTestFunction.SteppedSweep));

            // The first delegate starts with analysis, and it generates only when not analyzing
            // files. The second generates without analyzing. The silent variant passes runSilently
            // so that the digital-loop path saves the waveform instead of raising
            // OnGenerateShowSettings.
            ContinuousSweepSettings = new Measurements.ContinuousSweepAnalyzer(setupCtx, setupCtx.ContinuousSweepSettings, () => ShowMeasurement(BenchTestFunction.ContinuousSweep),
                (analyze) => StartChirp(!analyze, true, false), () => StartChirp(true, false, false), () => { }, () => { },
                setup.FindResultCollection(setupCtx.ContinuousSweepSettings.ResultList), () => benchMode.IsRunning(BenchTestFunction.ContinuousSweep), BenchTestFunction.ContinuousSweep,
                startGeneratorSilently: () =>
                {
                    // Always run silently.
                    StartChirp(true, false, false, true);
                });

            // Same wiring as the continuous sweep, but with isAcousticResp set so that StartChirp
            // picks the acoustic response settings and the bench mode runs the acoustic variant.
            AcousticResponseSettings = new Measurements.ContinuousSweepAnalyzer(setupCtx, setupCtx.AcousticResponseSettings, () => ShowMeasurement(BenchTestFunction.AcousticResponse),
                (analyze) => StartChirp(!analyze, true, true), () => StartChirp(true, false, true), () => { }, () => { },
                setup.FindResultCollection(setupCtx.AcousticResponseSettings.ResultList), () => benchMode.IsRunning(BenchTestFunction.AcousticResponse), BenchTestFunction.AcousticResponse,
                startGeneratorSilently: () =>
                {
                    // Always run silently.
                    StartChirp(true, false, true, true);
                });
            
            // Same split for the transfer function: analyze set means analyze without generating,
            // and the second delegate generates without analyzing.
            TransferFunctionSettings = new Measurements.TransferFunctionSettings(setupCtx, () => ShowMeasurement(BenchTestFunction.TransferFunction),
                (analyze) => StartTransferFunction(!analyze, true), () => StartTransferFunction(true, false),
                setupCtx.TransferFunctionSettings, setupCtx.TransferFunctionGenerator, () => benchMode.IsRunning(BenchTestFunction.TransferFunction),
                setup.FindResultCollection(setupCtx.TransferFunctionSettings.ResultList), setupCtx.TransferFunctionRecordSettings, false);
        }

        #endregion

        #region Public methods.

        /// <summary>
        /// Shows the specified measurement's results.
        /// </summary>
        public void ShowMeasurement(BenchTestFunction function)
        {
            // Display indices are offset by one from the function number, for example a function
            // value of 2 selects display 3; this assumes display order follows the
            // BenchTestFunction order.
            _benchMode.ActiveDisplayIndex.Value = (int)function + 1;  // Show diplay.
        }

        /// <summary>
        /// Occurs when a bench mode measurement stops.
        /// </summary>
        public event MeasurementStoppedHandler MeasurementStopped
        {
            // The event is forwarded to the bench mode, so handlers are stored there and not on
            // this collection.
            add { _benchMode.MeasurementStopped += value; }
            remove { _benchMode.MeasurementStopped -= value; }
        }

        /// <summary>
        /// Event to notify measurement progress.
        /// </summary>
        public event MeasurementProgressEventHandler OnMeasurementProgress;

        void UpdateNonBlockingMeasurementProgress(double percent, string message)
        {
            // Copying the delegate first keeps an unsubscribe between the null check and the call
            // from causing a null invocation when progress events arrive rapidly from another
            // thread.
            var evt = OnMeasurementProgress; // If called async scenario, there is storm of events and may crash due to unregistering between null check and call.
            if (evt != null)
                evt(percent, message);
        }
        #endregion

        #region Private methods.

        void DummyStartGenerator() { /* Have to supply the Generator command, but it's not available in Bench). */ }

        void StartFft(bool analyzeFiles)
        {
            // The progress callback and the IsInvoking flag are passed down so that the bench mode
            // can report progress without blocking when called through the invoke service.
            _benchMode.StartFFT(analyzeFiles, UpdateNonBlockingMeasurementProgress, Common.InvokeServices.IsInvoking);
        }

        void StartSweep(bool analyzeFiles)
        {
            _benchMode.StartSweep(analyzeFiles, UpdateNonBlockingMeasurementProgress, Common.InvokeServices.IsInvoking);
        }

        void StartTimeRecorder(bool analyzeFiles)
        {
            _benchMode.StartTimeSweep(analyzeFiles, UpdateNonBlockingMeasurementProgress, Common.InvokeServices.IsInvoking);
        }

        void StartChirp(bool generate, bool analyze, bool isAcousticResp, bool runSilently = false)
        {
            // Generate-only with a digital output is treated as using the built-in digital loop,
            // so no hardware generator is started on this branch.
            if (generate && !analyze && _benchMode.SignalPaths[0].SignalPathSetup.OutputDomain.Value == Om.Common.OutputDomain.Digital) // In this case, assume using built-in digital loop.
            {
                // In demo mode there is no instrument to loop back through, so an error is
                // reported and nothing runs.
                if (State.Facade.OmManager.Instance.IsDemoMode)
                {
                    // No instruments connected
                    Services.ErrorService.ReportError(APError.Instr_ProcessingDemoOnly, false);
                    return;
                }

                // The same branch serves both chirp measurements, so the settings object is chosen
                // by the acoustic flag.
                var csa = isAcousticResp ? AcousticResponseSettings : ContinuousSweepSettings;
                // When silent, the waveform is saved in a blocking action and no settings are
                // shown. Otherwise subscribers are asked to show the generator settings, and the
                // call does nothing if there are none.
                if (runSilently)
                {
                    /*
                     * With digital loop, we don't require generator.  Software must prepare the 
                     * generator input and play it back.           
                     */

                    BlockingActionFactory.CreateBlockingAction(delegate(MeasurementProgressEventHandler _) { csa.ChirpGenerator.SaveWaveform(); }, true).Start();
                }
                else
                {
                    OnGenerateShowSettings?.Invoke(csa, csa.ChirpGenerator);
                }
            }
            else
                _benchMode.StartContinuousSweep(generate, analyze, isAcousticResp, UpdateNonBlockingMeasurementProgress, Common.InvokeServices.IsInvoking);
        }

        void StartTransferFunction(bool generate, bool analyze)
        {
            _benchMode.StartTransferFunction(generate, analyze, UpdateNonBlockingMeasurementProgress, Common.InvokeServices.IsInvoking);
        }
        #endregion

        /// <summary>
        /// Gets the FFT measurement properties.
        /// </summary>
        public IFftAnalyzer Fft => FftSettings;

        /// <summary>
        /// Gets the continuous sweep analyzer measurement properties.
        /// </summary>
        public IContinuousSweep ContinuousSweep => ContinuousSweepSettings;

        /// <summary>
        /// Gets the acoustic response analyzer measurement properties.
        /// </summary>
        public IAcousticResponse AcousticResponse => AcousticResponseSettings;

        /// <summary>
        /// Gets the recorder measurement settings.
        /// </summary>
        public IRecorderSettings Recorder => RecorderSettings;

        /// <summary>
        /// Gets the stepped sweep analyzer measurement properties.
        /// </summary>
        public ISteppedSweep SteppedSweep => SteppedSweepSettings;

        /// <summary>
        /// Gets the transfer function measurement properties.
        /// </summary>
        public ITransferFunction TransferFunction => TransferFunctionSettings;

        #region Implement IDisposable.

        /// <summary>
        /// Performs object-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Each measurement is disposed and then set to null, so the public accessors return
            // null after Dispose.
            FftSettings.Dispose();
            FftSettings = null;

            RecorderSettings.Dispose();
            RecorderSettings = null;

            SteppedSweepSettings.Dispose();
            SteppedSweepSettings = null;

            ContinuousSweepSettings.Dispose();
            ContinuousSweepSettings = null;

            AcousticResponseSettings.Dispose();
            AcousticResponseSettings = null;

            TransferFunctionSettings.Dispose();
            TransferFunctionSettings = null;
        }

        #endregion

        #region Document Event Handlers.

        /// <summary>
        /// Handler for MeasurementSettings.OnStart event.
        /// </summary>
        public bool OnStart(object param) { return false; }

        /// <summary>
        /// Handler for MeasurementSettings.OnAnalyze event.
        /// </summary>
        public bool OnAnalyze(object param) { return false; }

        /// <summary>
        /// Handler for MeasurementSettings.OnGenerate event.
        /// </summary>
        public bool OnGenerate(object param) { return false; }

        /// <summary>
        /// Handler for SignalContext.OnGenerateShowSettings event.
        /// </summary>
        public event EventHandler<object> OnGenerateShowSettings;

        #endregion
    }
}
