/*
 * Adapts an IoEqSettings object to the ISignalSelector interface, so that EQ choices can be
 * listed, selected, loaded from a file or created. Every member forwards to the wrapped settings.
 * The SignalDefinitionChanged event is wired directly to the ValueChanged event of the settings'
 * EqHandle, so subscribers hear of any change to that handle. Creating a new definition opens the
 * EQ table editor with placeholder data and commits the edited result back through the settings.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Abstracts the details of dealing with an IOEqSettings instance.
    /// </summary>
    public class EqSelector : ISignalSelector
    {
        /// <summary>
        /// Set once by the constructor; every member of the class reads or writes through it.
        /// </summary>
        IoEqSettings _eqSettings;

        public EqSelector(IoEqSettings eqSettings)
        {
            _eqSettings = eqSettings;
        }

        public string[] SignalNames
        {
            get { return _eqSettings.EqNames; }
        }

        public string SelectedSignal
        {
            get
            {
                return _eqSettings.Eq;
            }
            set
            {
                _eqSettings.Eq = value;
            }
        }
        public bool CanCreateNewSignals { get { return true; } }

        public bool CanEditSelectedSignal
        {

            // Editing depends only on whether the EqHandle holds a value, not on SelectedSignal,
            // so a selected name with a null handle value still reports false.
            get { return _eqSettings.EqHandle.Value != null; }
        }

        internal bool EqChannelsExceeded
        {
            get { return _eqSettings.EqChannelsExceeded;  }
        }

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            _eqSettings.LoadSignalFile(fileName, selectIntoGenerator, replaceFile);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _eqSettings.SelectSignalHandle(signalHandle, selectIntoGenerator);
        }

        public event EventHandler SignalDefinitionChanged
        {
            add
            {
                // Handlers attach to the handle's own event, so a caller must remove the same
                // delegate instance it added to detach.
                _eqSettings.EqHandle.ValueChanged += value;
            }
            remove
            {
                _eqSettings.EqHandle.ValueChanged -= value;
            }
        }

        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
            // The help topic follows the settings' IsOutput flag: GeneratorEqOutput for output,
            // otherwise GeneratorEqMeasure. No parent window is passed to the dialog.
            CreateNewSignalDefinition(selectIntoGenerator, null,
                                      _eqSettings.IsOutput
                                          ? HelpContextId.GeneratorEqOutput
                                          : HelpContextId.GeneratorEqMeasure);
        }


        public void CreateNewSignalDefinition(bool selectIntoGenerator, IWin32Window parentWindow, HelpContextId helpId)
        {
            // Give edit EQ table some dummy data, to see anything it needs to run
            var dummyData = new OmDataArray(new double[] {20, 20000}, new double[] {1, 1});
            // The callback passes only the edited data, the y unit and the prompt flag to
            // CommitEditChanges, with null in the third slot; the x unit and the log flags
            // reported by the editor are not used.
            var editParams = new EditEqParams(dummyData, null, _eqSettings.EqGraph,
                                              (data, xunit, yunit, xlog, ylog, prompt) =>
                                              {
                                                  _eqSettings.CommitEditChanges(data, yunit, null, prompt);
                                              },
                _eqSettings.UnitRefs);
            Dialogs.EditEQTableDialog.EditEqTable(editParams, parentWindow, helpId);
        }
    }
}
