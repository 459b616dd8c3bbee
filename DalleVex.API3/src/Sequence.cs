using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible sequence wrapper; AutoDual exposes both early and late binding, and IEnumerable
    /// lets script callers iterate with For Each.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Sequence : IEnumerable
    {
        /// <summary>
        /// Set only by the constructor; all members forward to it.
        /// </summary>
        internal ISequence Instance
        {
            get;
            private set;
        }

        internal Sequence(ISequence instance)
        {
            Instance = instance;
        }

        // Results

        /// <summary>
        /// Gets the sequence report object.
        /// </summary>
        public SequenceReport Report
        {
            // A new SequenceReport wrapper is built on every read.
            get { return new SequenceReport(Instance.Report); }
        }

        /// <summary>
        /// Gets the sequence completion status.
        /// </summary>
        public SequenceCompletedStatus Status
        {
            get
            {
                return (SequenceCompletedStatus)Instance.Status;
            }
        }

        /// <summary>
        /// Gets the sequence completed status message. 
        /// </summary>
        public string StatusMessage
        {
            get
            {
                return Instance.StatusMessage;
            }
        }

        /// <summary>
        /// Gets the pass/fail result of the completed sequence.
        /// </summary>
        public bool Passed
        {
            get
            {
                return Instance.Passed;
            }
        }

        // Signal Paths

        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Index lookup is left entirely to the wrapped sequence, including how an out-of-range
        /// value fails.
        /// </summary>
        public SignalPath this[int index]
        {
            get
            {
                return new SignalPath(Instance[index]);
            }
        }

        /// <summary>
        /// Name-based overload of the indexer; matching rules for the name belong to the wrapped
        /// sequence.
        /// </summary>
        public SignalPath this[string index]
        {
            get
            {
                return new SignalPath(Instance[index]);
            }
        }

        /// <summary>
        /// Gets a collection of measurements with failed limits.
        /// </summary>
        public FailedSequenceResultCollection FailedResults
        {
            get { return new FailedSequenceResultCollection(Instance.FailedResults); }
        }

        /// <summary>
        /// Gets a hierarchical collection of all results (signal path, measurement, limit) for use in data collection.
        /// </summary>
        public SequenceSignalPathResultCollection Results
        {
            get
            {
                return new SequenceSignalPathResultCollection(Instance.Results);
            }
        }

        // Settings

        /// <summary>
        /// Gets/sets whether the default message showing test status should be displayed at the end of the sequence.
        /// </summary>
        public bool ShowPassFailMessage
        {
            get
            {
                return Instance.ShowPassFailMessage;
            }
            set
            {
                Instance.ShowPassFailMessage = value;
            }
        }

        /// <summary>
        /// Gets/sets the "Pass" message to show at the end of the sequence.
        /// </summary>
        public string PassMessage
        {
            get
            {
                return Instance.PassMessage;
            }
            set
            {
                Instance.PassMessage = value;
            }
        }

        /// <summary>
        /// Gets/sets the "Fail" message to show at the end of the sequence.
        /// </summary>
        public string FailMessage
        {
            get
            {
                return Instance.FailMessage;
            }
            set
            {
                Instance.FailMessage = value;
            }
        }

        public SequenceAuxControlInputSettings AuxControlInForDialogButtons
        {
            get { return new SequenceAuxControlInputSettings(Instance.AuxControlInForDialogButtons); }
        }

        /// <summary>
        /// Gets/sets the delay to wait for digital interface synchronization after generator/analyzer settings are applied. Set to 0 to disable the delay.
        /// </summary>
        public DoubleSetting DigitalInterfaceSyncDelay
        {
            // Returns a setting wrapper, so the delay is changed through the DoubleSetting, not by
            // assigning this property.
            get { return new DoubleSetting(Instance.DigitalInterfaceSyncDelay); }
        }

        /// <summary>
        /// Gets/sets the delay to wait for digital interface synchronization after a change to the generator or analyzer sample rate. Set to 0 to disable the delay.
        /// </summary>
        public DoubleSetting SampleRateChangeDelay
        {
            get { return new DoubleSetting(Instance.SampleRateChangeDelay); }
        }

        /// <summary>
        /// Gets/sets the delay to wait for device synchronization after a measurement start command, for FastSweep and CoherentSweep only. Set to 0 to disable the delay.
        /// </summary>
        public DoubleSetting OpenScoDelay
        {
            get { return new DoubleSetting(Instance.OpenScoDelay); }
        }

        /// <summary>
        /// Gets/sets the delay to wait for device synchronization after a measurement stop command, for FastSweep and CoherentSweep only. Set to 0 to disable the delay.
        /// </summary>
        public DoubleSetting CloseScoDelay
        {
            get { return new DoubleSetting(Instance.CloseScoDelay); }
        }

        /// <summary>
        /// Gets the amount of time required to execute the sequence.
        /// </summary>
        public TimeSpan ExecutionTime
        {
            get { return Instance.ExecutionTime; }
        }

        // Digital Output

        public SequenceDataOutput DataOutput
        {
            get { return new SequenceDataOutput(Instance.DataOutput); }
        }

        // File

        /// <summary>
        /// Gets the time the sequence was last started.
        /// </summary>
        public DateTime LastStartTime
        {
            get { return Instance.LastStartTime; }
        }

        // Other

        /// <summary>
        /// The collection of sequence files under this one.
        /// </summary>
        public SequenceCollection Sequences
        {
            get { return new SequenceCollection(Instance.Sequences); }
        }

        /// <summary>
        /// Gets/sets whether the sequence operates in production test mode.
        /// </summary>
        public bool ProductionTest
        {
            get
            {
                return Instance.ProductionTest;
            }
            set
            {
                Instance.ProductionTest = value;
            }
        }

        /// <summary>
        /// Gets/sets the application window visibility setting.
        /// </summary>
        public bool ShowApplicationWindow
        {
            get
            {
                return Instance.ShowApplicationWindow;
            }
            set
            {
                Instance.ShowApplicationWindow = value;
            }
        }

        public ProductionTestSettings ProductionTestSettings
        {
            get
            {
                return new ProductionTestSettings(Instance.ProductionTestSettings);
            }
        }

        public SequenceStepCollectionBase PreSequenceSteps
        {
            get
            {
                return new SequenceStepCollectionBase(Instance.PreSequenceSteps);
            }
        }

        public SequenceStepCollectionBase PostSequenceSteps
        {
            get
            {
                return new SequenceStepCollectionBase(Instance.PostSequenceSteps);
            }
        }

        public void Run()
        {
            Instance.Run();
        }

        public void Run(string deviceId)
        {
            // Overload that passes a device identifier through unchanged to the wrapped run.
            Instance.Run(deviceId);
        }

        /// <summary>
        /// Executes a production test sequence.
        /// </summary>
        /// <param name="sequenceName">Name of sequence path in the project (folder/sequence.seq).</param>
        /// <param name="password">Password of user running.</param>
        public void RunProductionTestSequence(string sequenceName, string password)
        {
            Instance.RunProductionTestSequence(sequenceName, password);
        }

        /// <summary>
        /// Ends sequence execution and starts executing again when the designated
        /// measurement is reached.
        /// </summary>
        /// <param name="signalPathName">The name of the signal path.</param>
        /// <param name="measurementName">The name of the measurement.</param>
        public void StartFromMeasurement(string signalPathName, string measurementName)
        {
            Instance.StartFromMeasurement(signalPathName, measurementName);
        }

        public SignalPath GetSignalPath(int index)
        {
            return new SignalPath(Instance.GetSignalPath(index));
        }

        public SignalPath GetSignalPath(string signalPathName)
        {
            return new SignalPath(Instance.GetSignalPath(signalPathName));
        }

        public SequenceMeasurement GetMeasurement(int signalPathIndex, int measurementIndex)
        {
            return new SequenceMeasurement(Instance.GetMeasurement(signalPathIndex,measurementIndex));
        }

        public SequenceMeasurement GetMeasurement(string signalPathName, string measurementName)
        {
            return new SequenceMeasurement(Instance.GetMeasurement(signalPathName, measurementName));
        }

        /// <summary>
        /// Loads and stores an image that will display if the sequence passes.
        /// </summary>
        /// <param name="fileName">Path and name of the image file.</param>
        /// <param name="replaceIfExists">Boolean to determine if a file should be overwritten if it already exists.</param>
        public void LoadPassImage(string fileName, bool replaceIfExists)
        {
            Instance.LoadPassImage(fileName, replaceIfExists);
        }

        /// <summary>
        /// Clears the 'pass' image if it has been previously loaded.
        /// </summary>
        public void ClearPassImage()
        {
            Instance.ClearPassImage();
        }

        /// <summary>
        /// Loads and stores an image that will display if the sequence fails.
        /// </summary>
        /// <param name="fileName">Path and name of the image file.</param>
        /// <param name="replaceIfExists">Boolean to determine if a file should be overwritten if it already exists.</param>
        public void LoadFailImage(string fileName, bool replaceIfExists)
        {
            Instance.LoadFailImage(fileName, replaceIfExists);
        }

        /// <summary>
        /// Clears the 'fail' image if it has been previously loaded.
        /// </summary>
        public void ClearFailImage()
        {
            Instance.ClearFailImage();
        }

        /// <summary>
        /// Gets an object containing information regarding all checked/unchecked states
        /// for sequences, measurements, results, and limits.
        /// </summary>
        /// <returns>SequenceCheckedState object.</returns>
        public SequenceCheckedState GetCheckedState()
        {
            return new SequenceCheckedState(Instance.GetCheckedState());
        }

        /// <summary>
        /// Applies a checked state returned from a previous call to GetCheckedState.
        /// </summary>
        /// <param name="checkedState">SequenceCheckedState object.</param>
        public void ApplyCheckedState(SequenceCheckedState checkedState)
        {
            // Passes the inner object of the state wrapper; a null checkedState throws here before
            // reaching the sequence.
            Instance.ApplyCheckedState(checkedState.Instance);
        }

        public IEnumerator GetEnumerator()
        {
            // Yields SignalPath wrappers, matching what the indexers give.
            for (int i = 0; i < Instance.Count; i++)
            {
                yield return new SignalPath(Instance[i]);
            }
        }

    }
}
