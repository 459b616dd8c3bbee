/*
 * Adapts a compare-encoded-bitstream measurement to the signal selector interface by forwarding to
 * it. The signal list is the measurement's reference file names, and the selected signal is its
 * reference file. File loading and change notifications pass straight through, and creating or
 * editing signals is reported as unsupported.
 */
using System;
using DalleVex.FenmeVio.UserModel.Measurements;

using DalleVex.Core;

namespace DalleVex.FenmeVio.AnalysisControls
{
    class CompareBitstreamSelector : Forms.ISignalSelector
    {
        private readonly CompareEncodedBitstreamMeasurement _measurement;

        public CompareBitstreamSelector(CompareEncodedBitstreamMeasurement m)
        {
            _measurement = m;
        }

        public string[] SignalNames
        {
            get
            {
                return _measurement.ReferenceFileNames;
            }
        }

        public string SelectedSignal
        {
            get
            {
                return _measurement.ReferenceFile;
            }
            set
            {
                // The value is written without checking that it appears in SignalNames.
                _measurement.ReferenceFile = value;
            }
        }

        public bool CanCreateNewSignals
        {
            get
            {
                // Both capability flags are constant and do not depend on the measurement's state.
                return false;
            }
        }

        public bool CanEditSelectedSignal
        {
            get
            {
                return false;
            }
        }

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            _measurement.LoadSignalFile(fileName, selectIntoGenerator, replaceFile);
        }

        public void SelectSignalHandle(Core.BlobHandle signalHandle, bool selectIntoGenerator)
        {

        }

        /// <summary>
        /// Subscriptions are stored on the measurement itself, so handlers stay attached for as
        /// long as the measurement holds them.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add
            {
                _measurement.SignalDefinitionChanged += value;
            }
            remove
            {
                _measurement.SignalDefinitionChanged -= value;
            }
        }

        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {

        }
    }
}
