using System;
using DalleVex.Core;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Adapter that lets the generic signal-selection UI drive a PolQA measurement; it keeps no
    /// state of its own, so every member reads or writes the measurement directly.
    /// </summary>
    class PolqaSignalSelector : ISignalSelector
    {
        private readonly PolqaMeasurement _measurement;

        public PolqaSignalSelector(PolqaMeasurement m)
        {
            _measurement = m;
        }

        /// <summary>
        /// Gets the filenames the user may choose from
        /// </summary>
        public string[] SignalNames => _measurement.ReferenceFileNames;

        /// <summary>
        /// Gets/sets the selected filename or, if the Polqa measurement is in non-file mode, display text to indicate such
        /// </summary>
        public string SelectedSignal
        {
            // Reads back from the measurement, so a value just set may come back normalized or
            // replaced.
            get => _measurement.ReferenceFile;
            set => _measurement.ReferenceFile = value;
        }

        /// <summary>
        /// Signifies that the measurement does not accept an arbitrary signal to be loaded
        /// </summary>
        /// <remarks>This is used to disable the 'New' button</remarks>
        public bool CanCreateNewSignals => false;

        /// <summary>
        /// Signifies that the selected signal cannot be adjusted arbitrarily in the referenced file
        /// </summary>
        public bool CanEditSelectedSignal => false;

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            // Loading and selection are passed through unchanged; any validation or failure comes
            // from the measurement.
            _measurement.LoadSignalFile(fileName, selectIntoGenerator, replaceFile);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _measurement.SelectSignalHandle(signalHandle, selectIntoGenerator);
        }

        /// <summary>
        /// Subscriptions go straight to the measurement's event, so the sender is the measurement
        /// rather than this selector, and a handler must be removed through an equivalent delegate
        /// to detach.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add => _measurement.SignalDefinitionChanged += value;
            remove => _measurement.SignalDefinitionChanged -= value;
        }

        /// <summary>
        /// Not used for Polqa measurement since it does not support creating new signals arbitrarily
        /// </summary>
        /// <param name="selectIntoGenerator"></param>
        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
        }
    }
}
