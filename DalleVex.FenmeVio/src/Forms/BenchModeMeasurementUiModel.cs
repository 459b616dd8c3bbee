/*
 * Wraps a bench-mode measurement's settings for the UI and, on request, builds the WPF data
 * context that matches the bench test function, passing along the file-analysis settings it was
 * given. Results come from the settings object through the base constructor, and the help
 * observable is forwarded from whichever data context was built.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.BenchMode;
using FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Forms
{
    internal class BenchModeMeasurementUiModel : MeasurementUiModel
    {
        private readonly FileAnalysisSettings _analyzeFilesSettings;

        public BenchModeMeasurementBase Settings { get; }

        /// <summary>
        /// The Results passed to the base class are those of settings, so every data context built
        /// below works on that settings object's results.
        /// </summary>
        public BenchModeMeasurementUiModel(SignalPathSetupMeasurement measurement, BenchModeMeasurementBase settings, FileAnalysisSettings analyzeFilesSettings)
            : base(measurement, settings.Results)
        {
            Settings = settings;
            _analyzeFilesSettings = analyzeFilesSettings;
        }


        public override void CreateWpfDataContext()
        {
            // Each case casts Settings to the concrete type its view model expects, so a settings
            // object whose Function does not match its type throws InvalidCastException; a
            // function not listed leaves DataContext as it was.
            switch (Settings.Function)
            {
                case BenchTestFunction.Record:
                    DataContext = new TimeRecorderWpfUiModel((RecorderSettings)Settings, Results, _analyzeFilesSettings, true);
                    break;
                case BenchTestFunction.SweptSine:
                case BenchTestFunction.FastSweep:
                    // Swept sine and fast sweep share one view model and differ only in the help
                    // topic passed to it.
                    HelpContextId helpContextId = Settings.Function == BenchTestFunction.FastSweep ? HelpContextId.FastSweepBenchMode : HelpContextId.SweptSineBenchMode;
                    DataContext = new ContinuousSweepWpfMeasurementUiModel((ContinuousSweepAnalyzer)Settings, Results, _analyzeFilesSettings, true, null, helpContextId);
                    break;
                case BenchTestFunction.TransferFunction:
                    DataContext = new TransferFunctionWpfMeasurementUiModel(Measurement.SetupContext, (TransferFunctionSettings)Settings, true, Results, _analyzeFilesSettings, AdvancedSettingsParams, HelpContextId.TransferFunctionBenchMode);    
                    break;
            } 
        }

        /// <summary>
        /// Null whenever DataContext is null, because of the null-conditional access.
        /// </summary>
        public IObservable<HelpContextId> ShowHelpObservable => DataContext?.ShowHelpObservable;
    }
}
