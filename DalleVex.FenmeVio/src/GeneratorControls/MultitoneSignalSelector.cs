/*
 * Adapts a multitone analyzer measurement to the ISignalSelector interface so generator controls
 * can list, pick, load and create multitone signals. Every member forwards to the wrapped
 * measurement, which holds all the state, except CanCreateNewSignals, which is a constant, and
 * CreateNewSignalDefinition, which runs a modal dialog.
 */
using System;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal class MultitoneSignalSelector : ISignalSelector
    {
        #region Private variables

        private readonly MultitoneAnalyzerMeasurement _measurement;

        #endregion

        #region Life cycle

        public MultitoneSignalSelector(MultitoneAnalyzerMeasurement measurement)
        {
            _measurement = measurement;
        }

        #endregion

        #region ISignalSelector

        public string[] SignalNames
        {
            get { return _measurement.MultitoneSignalNames; }
        }

        public string SelectedSignal
        {
            get { return _measurement.MultitoneSignal; }
            set { _measurement.MultitoneSignal = value; }
        }

        public bool CanCreateNewSignals
        {
            get
            {
                return true;
            }
        }

        public bool CanEditSelectedSignal
        {
            // This is false when there is no internal definition, because the null-conditional
            // yields null and null == true is false.
            get { return _measurement.InternalDefinition?.CanEdit == true; }
        }

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            _measurement.LoadMultitoneSignalFile(fileName, replaceFile, false);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _measurement.SelectSignalHandle(signalHandle, selectIntoGenerator);
        }

        public event EventHandler SignalDefinitionChanged
        {
            // Handlers are stored on the measurement, not here, so a handler added through one
            // selector can be removed through another that wraps the same measurement.
            add { _measurement.SignalDefinitionChanged += value; }
            remove { _measurement.SignalDefinitionChanged -= value; }
        }

        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
            // The dialog receives this selector. Only an OK result goes on to editing the new
            // definition, and the using block disposes the dialog either way.
            using (var dialog = new CreateMultitoneDefinitionDialog(this))
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dialog.EditNewDefinition(false);
                }
            }
        }

        #endregion
    }
}
