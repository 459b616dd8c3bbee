/*
 * Binds a WinForms ComboBox to an arbitrary-waveform generator so the user can pick a generator
 * type, a history waveform, a new internal signal or a waveform file. Connect subscribes to
 * generator and waveform-settings events, and each of them rebuilds the combo items and re-selects
 * the entry that matches the current blob handle or active type index. A user pick flows through
 * OnComboboxTypeSelectedIndexChanged, which branches on the item type, may ask the optional
 * confirmation callback, applies the change to the generator, and then re-syncs the combo in each
 * branch. lastSelectedIndex suppresses handling the same index twice. Disconnect or Dispose
 * detaches the handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om;
using DalleVex.Om.Wave;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.AppServices;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal class WaveformSelector : IDisposable
    {
        private IBaseArbGenerator generator = null;
        private WaveformFileSettings wfmSettings = null;
        /// <summary>
        /// Index last handled by OnComboboxTypeSelectedIndexChanged; it stays null until the first
        /// change. Programmatic selections in UpdateTypeCombo raise SelectedIndexChanged again, and
        /// this value lets the handler skip them when the index is unchanged.
        /// </summary>
        private int? lastSelectedIndex = null;

        /// <summary>
        /// Called each time the file dialog opens to choose its starting folder; when null, the
        /// dialog keeps its previous folder.
        /// </summary>
        private Func<string> _getInitialOpenFileDirectory;
        /// <summary>
        /// Preference key under which the folder of the chosen file is stored; when null or empty,
        /// nothing is stored.
        /// </summary>
        private string _initialFolderPreferenceTag;

        /// <summary>
        /// Optional veto callback, given (null, null) for a file pick, (null, item) for a type pick
        /// and (info, null) for a history waveform; returning false cancels the pick, and null
        /// means no confirmation is asked.
        /// </summary>
        private Func<WfmFileInfo, GeneratorTypeItem, bool> confirmUserSelection;

        /// <summary>
        /// Provide a function to set a UserWarningErrorLabel. 
        /// Call after the load to show any existing warning.
        /// </summary>
        private readonly Action<string> _setWaveformWarning;
        /// <summary>
        /// The combo is supplied by the caller; this class only attaches handlers to it and removes
        /// them in Dispose.
        /// </summary>
        readonly ComboBox comboBoxType;

        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Wires the combo events right away; until Connect runs, wfmSettings is null, so the
        /// DropDown refresh returns without loading items.
        /// </summary>
        public WaveformSelector(ComboBox combo, Action<string> setWaveformWarning)
        {
            comboBoxType = combo;
            comboBoxType.SelectedIndexChanged += ComboBoxTypeOnSelectedIndexChanged;
            comboBoxType.DropDown += comboBoxType_DropDown;
            comboBoxType.DropDownClosed += ComboBoxTypeOnDropDownClosed;
            comboBoxType.MouseWheel += ComboBoxTypeOnMouseWheel;
            openFileDialog1 = new OpenFileDialog() { Title = Resources.ChooseWaveformFileTitle };
            _setWaveformWarning = setWaveformWarning;
        }

        private void ComboBoxTypeOnDropDownClosed(object sender, EventArgs eventArgs)
        {
            // Posts the check to run after the current event handling returns, so it sees the
            // selection the closed drop-down settled on.
            InvokeServices.BeginInvoke(UpdateSelection);
        }

        /// <summary>
        /// Restores the last handled index when the combo shows index 0 but a different index was
        /// handled before; e.g. lastSelectedIndex 4 and SelectedIndex 0 puts the selection back to
        /// 4.
        /// </summary>
        private void UpdateSelection()
        {
            if (comboBoxType.SelectedIndex == 0 && lastSelectedIndex != null && lastSelectedIndex != 0)
            {
                comboBoxType.SelectedIndex = lastSelectedIndex.GetValueOrDefault();
            }
        }
        /// <summary>
        /// The generator's type and signal changes share one handler with WfmHandleChanged, and
        /// each triggers a full rebuild. When InternalWaveformSettings is null, the combo is not
        /// filled and no warning is set. confirmSelection is stored only after the initial fill, so
        /// selection events raised by that fill see the previous callback (null on the first
        /// Connect).
        /// </summary>
        public void Connect(IBaseArbGenerator gen, 
            Func<string> getInitialOpenFileDirectory = null, 
            string initialFolderPreferenceTag = null,
            Func<WfmFileInfo, GeneratorTypeItem, bool> confirmSelection = null)
        {
            generator = gen;
            Utility.InitializeFileDialogFilter(openFileDialog1, gen.OpenFilesFilter);
            _getInitialOpenFileDirectory = getInitialOpenFileDirectory;
            _initialFolderPreferenceTag = initialFolderPreferenceTag;
            generator.GeneratorTypeChanged += wfmSettings_WfmHandleChanged;
            generator.SignalChanged += wfmSettings_WfmHandleChanged;
            wfmSettings = generator.InternalWaveformSettings;
            if (wfmSettings != null)
            {
                wfmSettings.WfmHandleActiveChanged += WfmSettingsOnWfmHandleActiveChanged;
                wfmSettings.WfmHandleChanged += wfmSettings_WfmHandleChanged;
                wfmSettings.WarningsChanged += wfmSettings_WarningsChanged;
                UpdateTypeCombo();
                // The combo accepts input only while the waveform handle is active for user
                // interaction; WfmSettingsOnWfmHandleActiveChanged keeps this in step later.
                comboBoxType.Enabled = wfmSettings.WfmHandleActive(ActiveRuleType.UserInteraction);
                _setWaveformWarning(wfmSettings.Warnings);
            }

            this.confirmUserSelection = confirmSelection;
        }

        private void WfmSettingsOnWfmHandleActiveChanged(object sender, EventArgs eventArgs)
        {
            comboBoxType.Enabled = wfmSettings.WfmHandleActive(ActiveRuleType.UserInteraction);
        }

        private void ComboBoxTypeOnMouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;    // block the mouse wheel event for the combobox.
        }

        private void ComboBoxTypeOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            OnComboboxTypeSelectedIndexChanged();
        }

        /// <summary>
        /// Fields are nulled after unsubscribing, so a second call does nothing. The combo's own
        /// handlers stay attached until Dispose.
        /// </summary>
        public void Disconnect()
        {
            if (generator != null)
            {
                generator.GeneratorTypeChanged -= wfmSettings_WfmHandleChanged;
                generator.SignalChanged -= wfmSettings_WfmHandleChanged;
                generator = null;
            }
            if (wfmSettings != null)
            {
                wfmSettings.WfmHandleActiveChanged -= WfmSettingsOnWfmHandleActiveChanged;
                wfmSettings.WfmHandleChanged -= wfmSettings_WfmHandleChanged;
                wfmSettings.WarningsChanged -= wfmSettings_WarningsChanged;
                wfmSettings = null;
            }
        }

        private void wfmSettings_WfmHandleChanged(object sender, EventArgs e)
        {
            UpdateTypeCombo();
        }

        /// <summary>
        /// Rebuilds the item list, then selects the item whose BlobHandle equals the loaded
        /// waveform's, or the generator's active type index when no waveform is loaded. If no item
        /// matches the blob handle, no new selection is made. Setting the selection re-enters the
        /// selection-changed handler, where the index guard and the blob comparison stop it from
        /// reapplying the same choice.
        /// </summary>
        private void UpdateTypeCombo()
        {
            if (wfmSettings == null)
            { 
                return;               
            }
            
            LoadTypeCombo();

            if (wfmSettings.HasWaveform)
            {
                foreach (GeneratorTypeItem item in comboBoxType.Items)
                {
                    if (item.BlobHandle != null && item.BlobHandle.Equals(wfmSettings.BlobHandle))
                    {
                        comboBoxType.SelectedItem = item;
                        return;
                    }
                }
            }
            else
            {
                comboBoxType.SelectedIndex = generator.ActiveGeneratorTypeIndex;
            }
        }

        private void LoadTypeCombo()
        {
            comboBoxType.Items.Clear();

            foreach (GeneratorTypeItem item in generator.GetTypeItemList())
            {
                comboBoxType.Items.Add(item);
            }

            // Shows at most 25 rows before the list scrolls; fewer when there are fewer items.
            comboBoxType.MaxDropDownItems = Math.Min(25, comboBoxType.Items.Count);

            // Widens the drop-down to fit the longest item text plus 10%, never narrower than the
            // combo itself; e.g. a 200 px combo whose longest item measures 250 px gets a 275 px
            // drop-down.
            using (Graphics g = Graphics.FromHwnd(comboBoxType.Handle))
            {
                comboBoxType.DropDownWidth = comboBoxType.Width;
                foreach (var item in comboBoxType.Items)
                {
                    comboBoxType.DropDownWidth = Math.Max(comboBoxType.DropDownWidth, (int)(g.MeasureString(item.ToString(), comboBoxType.Font).Width * 1.1));
                }
            }
        }

        /// <summary>
        /// Dispatches a user pick by item type. Each branch ends by calling UpdateTypeCombo,
        /// directly or in a finally block, so the combo is resynchronised with the generator even
        /// when the pick is refused or fails.
        /// </summary>
        private void OnComboboxTypeSelectedIndexChanged()
        {
            if (comboBoxType.SelectedIndex == lastSelectedIndex)
            {
                return;
            }
            lastSelectedIndex = comboBoxType.SelectedIndex;

            // Returns early when the selected entry is the waveform already loaded, so a
            // re-selection triggered by a rebuild does not load it again.
            if (comboBoxType.SelectedIndex != 0 &&  // not create internal new signal.
                wfmSettings != null && 
                wfmSettings.HasWaveform && 
                this.wfmSettings.BlobHandle.Equals(((GeneratorTypeItem)comboBoxType.SelectedItem).BlobHandle))
            {
                return;  // the combo has the same value as the wfmSettings.
            }

            var selectedItem = (GeneratorTypeItem)comboBoxType.SelectedItem;

            // Opening a file is confirmed with no file info and no item, since the file is not
            // known before the dialog runs.
            if (selectedItem.itemType == GeneratorTypeItem.ItemType.UserFile)
            {
                if (confirmUserSelection == null || confirmUserSelection(null, null))
                {
                    OpenAndLoadWavefile();
                }
                else
                {
                    // User denied the selection. Update the combobox to match the wfmSettings.
                    UpdateTypeCombo();
                }
            }
            else if (selectedItem.itemType == GeneratorTypeItem.ItemType.UserNew)
            {
                try
                {
                    // Errors from creating the item are reported without stopping; the rebuild
                    // that follows selects whatever the generator now holds.
                    generator.CreateNewGeneratorItem();
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }
                UpdateTypeCombo();
            }
            else if (selectedItem.itemType == GeneratorTypeItem.ItemType.Type)
            {
                try
                {
                    using (new InvokeServices.WaitingCursor())
                    {
                        // Confirmation is asked only for a real change of type; when it is
                        // refused, the combo is reset to the active index, and the finally block
                        // still rebuilds.
                        if (comboBoxType.SelectedIndex != generator.ActiveGeneratorTypeIndex)
                        {
                            if (confirmUserSelection != null && !confirmUserSelection(null, selectedItem))
                            {
                                comboBoxType.SelectedIndex = generator.ActiveGeneratorTypeIndex;
                                return;
                            }
                        }

                        generator.ActiveGeneratorTypeIndex = comboBoxType.SelectedIndex;
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }
                finally
                {
                    UpdateTypeCombo();
                }
            }
            else
            {
                try
                {
                    using (new InvokeServices.WaitingCursor())
                    {
                        if (comboBoxType.SelectedIndex != generator.ActiveGeneratorTypeIndex)
                        {
                            // History entries carry a blob handle. The file info read from it is
                            // passed to the confirmation so the callback can compare waveform
                            // hashes, and a refusal leaves the generator unchanged while the
                            // finally block restores the combo.
                            if (confirmUserSelection != null && selectedItem.BlobHandle != null)
                            {
                                /* This is to handle the scenario where a user is trying to switch to a history waveform. If a user 
                                 * runs multiple sequences back to back, it is possible to switch to a history waveform that has
                                 * yet to be analyzed. In such cases, we must have the Automation Analysis Warning. This call
                                 * will trigger the warning. It will populate the WfmFileInfo.WfmHash fields necessary, which is needed
                                 * to compare to the previously run wfm.
                                 */
                                WfmFileInfo wfmInfo = WfmUtil.GetWaveformFileInfoFromBlob(selectedItem.BlobHandle).WfmFileInfo;

                                if (!confirmUserSelection(wfmInfo, null))
                                {
                                    //We should not change the selection to history item user select a history item when confirmation does not happen
                                    return;
                                }
                            }
                            generator.ActiveGeneratorTypeIndex = comboBoxType.SelectedIndex;
                        }
                    }

                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    // On failure, the generator's active type index is set back to 0 before the
                    // rebuild.
                    generator.ActiveGeneratorTypeIndex = 0;
                }
                finally
                {
                    UpdateTypeCombo();
                }
            }
        }


        /// <summary>
        /// Shows the file dialog owned by the combo's form and loads the chosen file. When the blob
        /// already exists and the user agrees to replace it, the file is loaded again with the
        /// replace flag. APException is reported as is, while any other exception is reported as a
        /// could-not-create-waveform error.
        /// </summary>
        private void OpenAndLoadWavefile()
        {
            try
            {
                if (_getInitialOpenFileDirectory != null)
                {
                    openFileDialog1.InitialDirectory = _getInitialOpenFileDirectory();
                }
                if (openFileDialog1.ShowDialog(comboBoxType.FindOwnerForm()) == DialogResult.OK)
                {
                    using (new InvokeServices.WaitingCursor())
                    {
                        var fileName = openFileDialog1.FileName;
                        try
                        {
                            generator.LoadWaveformFileFromUI(fileName);
                        }
                        catch (BlobHandleExistsException bx)
                        {
                            if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(bx, openFileDialog1.FileName))
                            {
                                generator.LoadWaveformFile(fileName, true);
                            }
                        }
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
            catch (Exception)
            {
                ErrorService.ReportError(APError.Generator_CouldNotCreateWaveform, false);
            }
            finally
            {
                // store new preference folder, regardless of load success.
                if (!string.IsNullOrEmpty(_initialFolderPreferenceTag) && !string.IsNullOrEmpty(openFileDialog1.FileName))
                {
                    var path = Path.GetDirectoryName(openFileDialog1.FileName);
                    if (!string.IsNullOrEmpty(path))
                    {
                        SystemPreferences.Instance.StorePreference(_initialFolderPreferenceTag, path);
                    }
                }
                UpdateTypeCombo();         // this is for the cancel event.
            }
        }

        /// <summary>
        /// Forwards the settings' current warning text to the label callback given to the
        /// constructor.
        /// </summary>
        private void wfmSettings_WarningsChanged(object sender, EventArgs e)
        {
            _setWaveformWarning(wfmSettings.Warnings);
        }

        /// <summary>
        /// Refreshes the list each time it opens so it shows the generator's latest items.
        /// </summary>
        private void comboBoxType_DropDown(object sender, EventArgs e)
        {
            UpdateTypeCombo();
        }

        /// <summary>
        /// Detaches the generator and settings first, then the combo handlers, and then releases
        /// the dialog; the combo itself is left to its owner.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
            comboBoxType.SelectedIndexChanged -= ComboBoxTypeOnSelectedIndexChanged;
            comboBoxType.DropDown -= comboBoxType_DropDown;
            comboBoxType.MouseWheel -= ComboBoxTypeOnMouseWheel;
            comboBoxType.DropDownClosed -= ComboBoxTypeOnDropDownClosed;
            openFileDialog1.Dispose();
            openFileDialog1 = null;
        }
    }
}
