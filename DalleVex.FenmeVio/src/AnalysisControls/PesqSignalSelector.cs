/*
 * Adapts a measurement object to the signal-selector interface by forwarding the reference file
 * list, selection, file loading and handle selection to it. It reports that signals cannot be
 * created or edited, and its change event is wired to the measurement's context settings.
 */
using DalleVex.Core;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using System;

namespace DalleVex.FenmeVio.AnalysisControls
{
    class PesqSignalSelector : ISignalSelector
    {
        private readonly UserModel.Measurements.PesqMeasurement _measurement;

        public PesqSignalSelector(UserModel.Measurements.PesqMeasurement m)
        {
            _measurement = m;
        }

        public string[] SignalNames { get { return _measurement.ReferenceFileNames; } }

        /// <summary>
        /// The selection is stored only in the measurement, so other code holding the same
        /// measurement sees the change.
        /// </summary>
        public string SelectedSignal { get { return _measurement.ReferenceFile; } set { _measurement.ReferenceFile = value; } }

        public bool CanCreateNewSignals => false;

        public bool CanEditSelectedSignal => false;

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            _measurement.LoadSignalFile(fileName, selectIntoGenerator, replaceFile);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _measurement.SelectSignalHandle(signalHandle, selectIntoGenerator);
        }

        /// <summary>
        /// Handlers are attached directly to the settings event; this object stores none.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add { _measurement.ContextRecord.Settings.ReferenceSignalChanged += value; }
            remove { _measurement.ContextRecord.Settings.ReferenceSignalChanged -= value; }
        }

        /// <summary>
        /// Intentionally empty, matching CanCreateNewSignals returning false.
        /// </summary>
        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
        }
    }
}
