using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using static DalleVex.Common.InvokeServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// Contains the settings and values for a FFT spectrum monitor.
    /// </summary>
    /// <seealso cref="MarshalByRefObject" />
    /// <seealso cref="IFFTSpectrumMonitorSettings" />
    /// <seealso cref="IDisposable" />
    public class FftMonitorResultsModel : MarshalByRefObject, IFFTSpectrumMonitorSettings, IPerInputSignalMonitor, IDisposable, IMultiInputSignalMonitor
    {
        private readonly FFTSpectrumMonitorKind _monitor;

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public FftMonitorResult Result { get; private set; }

        ResultBase IMultiInputSignalMonitor.MonitorResult => Result;

        internal FftMonitorResultsModel(FFTSpectrumMonitorKind monitor, int inputIndex)
        {
            // The result binds to the spectrum entry at inputIndex, so the index must be valid for
            // monitor.SpectrumResults; averaging resets are routed to the global FFT spectrum
            // monitor.
            Result = new FftMonitorResult(monitor.SpectrumResults[inputIndex], OmManager.Instance.FFTSpectrumMonitor.ResetAveraging, new ResultParameters(null, null, PreferencesType.MultiInput));
            _monitor = monitor;
        }

        /// <summary>
        /// Monitor considered active if its associated input is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if monitor is active; otherwise, <c>false</c>.
        /// </value>
        public IBoolKind_ReadOnly IsInputActive => _monitor.SpectrumResults[Result.InputIndex].IsInputActive;

        /// <summary>
        /// Retrieves or sets the settings for the FFT spectrum monitor.
        /// </summary>
        /// <returns>
        /// The <see cref="IBaseXYGraph" />
        /// </returns>
        public IBaseXYGraph FFTSpectrum => Result;

        /// <summary>
        /// Gets or sets the FFT length.
        /// </summary>
        /// <value>
        /// The length of the FFT.
        /// </value>
        public FFTLength FFTLength
        {
            get => Result.FftLength;
            set => Result.FftLength = value;
        }

        /// <summary>
        /// The number of averages (range 1 - 100).
        /// </summary>
        public int Averages
        {
            get => Result.Averages;
            set => Result.Averages = value;
        }

        /// <summary>
        /// Resets any averaging that has occurred since the monitor was started.
        /// </summary>
        public void ResetAverages() => DoInvoke(() =>
        {
            Result.ResetAverages();
        });

        /// <summary>
        /// Windowing function. 
        /// </summary>
        public WindowType WindowType
        {
            get => Result.WindowType;
            set => Result.WindowType = value;
        }

        /// <summary>
        /// Allows display the residual ratio in dB below the fundamental.
        /// </summary>
        public bool ShowResidual
        {
            get => Result.ShowResidual;
            set => Result.ShowResidual = value;
        }

        /// <summary>
        /// Occurs when show residual changes.
        /// </summary>
        public event EventHandler ShowResidualChanged
        {
            add => Result.ShowResidualChanged += value;
            remove => Result.ShowResidualChanged -= value;
        }

        /// <summary>
        /// Gets the input selection
        /// </summary>
        public TelviRixInputSelection Input => DoInvoke(() => Result.InputIndex.GetInputSelection());

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Result.Dispose();
            // Clearing Result makes any member used after disposal fail, because each one
            // dereferences Result.
            Result = null;
        }
    }

    /// <summary>
    /// Allows creation and modification of a FFT Spectrum monitor.
    /// </summary>
    public class FftMonitorModel : SignalMonitorModelBase, IFFTSpectrumSignalMonitorWindow
    {
        /// <summary>
        /// Gets the collection of FFT Spectrum monitor settings.
        /// </summary>
        public IEnumerable<FftMonitorResultsModel> MonitorSettings { get; private set; }

        internal FftMonitorModel(FFTSpectrumMonitorKind monitor) : base(UserModelResources.SignalMonitor_FFTSpectrum, PreferencesType.MultiInput)
        {
            // Builds one per-input settings object for each spectrum result, keyed by that
            // result's own input index; the order of SpectrumResults sets the order of
            // MonitorSettings.
            var tempList = new List<FftMonitorResultsModel>();
            foreach (var setting in monitor.SpectrumResults)
            {
                tempList.Add(new FftMonitorResultsModel(monitor, setting.InputIndex));
            }

            // Materialized once into a list, so the per-input objects and their subscriptions stay
            // the same for the life of the monitor.
            MonitorSettings = tempList;
        }
        /// <summary>
        /// Gets a collection of monitor guids as strings.
        /// </summary>
        /// <value>
        /// The guids.
        /// </value>
        /// <returns>
        /// The collection of <see cref="string:" />.
        /// </returns>
        protected override IEnumerable<string> Guids { get { foreach (var setting in MonitorSettings) { yield return setting.Result.ResultKind.ResultGuid.ToString(); } } }

        /// <summary>
        /// Retrieves or sets the settings for the FFT spectrum monitor.
        /// </summary>
        /// <returns>
        /// The <see cref="IBaseXYGraph" />
        /// </returns>
        public IBaseXYGraph FFTSpectrum => MonitorSettings.First().Result;

        /// <summary>
        /// Gets or sets the FFT length.
        /// </summary>
        /// <value>
        /// The length of the FFT.
        /// </value>
        public FFTLength FFTLength
        {
            get => MonitorSettings.First().Result.FftLength;
            set => MonitorSettings.First().Result.FftLength = value;
        }

        /// <summary>
        /// The number of averages (range 1 - 100).
        /// </summary>
        public int Averages
        {
            get => MonitorSettings.First().Result.Averages;
            set => MonitorSettings.First().Result.Averages = value;
        }

        /// <summary>
        /// Resets any averaging that has occurred since the monitor was started.
        /// </summary>
        public void ResetAverages() => DoInvoke(() =>
        {
            MonitorSettings.First().Result.ResetAverages();
        });

        /// <summary>
        /// Windowing function. 
        /// </summary>
        public WindowType WindowType
        {
            get => MonitorSettings.First().Result.WindowType;
            set => MonitorSettings.First().Result.WindowType = value;
        }

        /// <summary>
        /// Allows display the residual ratio in dB below the fundamental.
        /// </summary>
        public bool ShowResidual
        {
            get => MonitorSettings.First().Result.ShowResidual;
            set => MonitorSettings.First().Result.ShowResidual = value;
        }

        /// <summary>
        /// Retrieves FFT Spectrum Monitor settings for the specified input.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>
        ///   <see cref="IFFTSpectrumMonitorSettings" />
        /// </returns>
        public IFFTSpectrumMonitorSettings Settings(TelviRixInputSelection input) => DoInvoke(() =>
        {
            // Matches by input index; an input that has no spectrum result raises the out-of-range
            // API error rather than returning null.
            var index = input.ToIndex();
            foreach (var monSetting in MonitorSettings)
            {
                if (monSetting.Result.InputIndex == index)
                {
                    return monSetting;
                }
            }
            throw ApiExtensions.MakeException(APError.CannotSet_FFTInputOutOfRange);
        });

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Each per-input result is disposed before the collection is dropped and the base
            // class is disposed.
            foreach (var result in MonitorSettings)
            {
                result.Dispose();
            }
            MonitorSettings = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the input selection
        /// </summary>
        public TelviRixInputSelection Input => MonitorSettings.First().Input;
    }
}
