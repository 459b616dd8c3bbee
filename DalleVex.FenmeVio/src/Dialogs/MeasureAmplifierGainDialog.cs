/*
 * Measures an amplifier's complex gain and saves it as a correction curve, either as a new blob or
 * by replacing the blob being edited. The constructor ties the dialog to the settings object: it
 * subscribes to response and channel changes, loads any existing gain and phase into the graph
 * kind, and fills the unit combo boxes from the graph's axis models. Start runs the measure
 * command, and OK is enabled only if the resulting response is valid. OK writes back the cached
 * speaker channel, then saves gain and phase in base units to a temporary CSV that goes into the
 * blob store. Export writes the same curve in display units to a file the user picks. Handlers
 * attached here are detached in Dispose in the designer partial.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.Components;
using DalleVex.Common.Controls;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Controls;
using System.Drawing.Text;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.GraphModel;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class MeasureAmplifierGainDialog : Form
    {
        /// <summary>
        /// Source of the measured response and of the gain and phase arrays; Dispose unsubscribes
        /// from it and clears it.
        /// </summary>
        private AmplifierCorrectionGraphKind _graphKind;
        /// <summary>
        /// Reference values passed to every gain, phase and file-writing call so that unit
        /// conversions agree.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        /// <summary>
        /// Curve being edited, or null for a new curve; CommitChanges uses it to choose between
        /// adding a blob and replacing this one.
        /// </summary>
        private readonly BlobHandle _blobHandle;
        private AmplifierCorrectionSettings _settings;
        private readonly ICommand _measureCurve;
        /// <summary>
        /// True only between a mouse-down on the splitter bar and the next mouse-up.
        /// </summary>
        private bool movingSplitter = false;
        /// <summary>
        /// Width of the right (legend) pane, recorded when a splitter drag ends.
        /// </summary>
        private int _legendWidth = 0;
        /// <summary>
        /// Speaker voltage channel read at construction and committed unchanged on OK, without an
        /// undo entry.
        /// </summary>
        private int _cachedSpeakerChannel;

        /// <summary>
        /// When edit is false, the graph starts with null gain and phase and no blob handle, so OK
        /// creates a new blob rather than replacing one.
        /// </summary>
        public MeasureAmplifierGainDialog(AmplifierCorrectionSettings settings, ICommand measureCurve, bool edit)
        {
            InitializeComponent();
            _settings = settings;
            _measureCurve = measureCurve;
            _unitRefs = settings.UnitRefs;
            _graphKind = settings.GraphKind;
            _graphKind.ComplexGainResp.ValueChanged += OnResponseChanged;
            _cachedSpeakerChannel = _settings.SpeakerVoltageChannel.Value;
            _settings.AmplifierChannelSetting.ValueChanged += ChannelSettingOnValueChanged;
            _amplifierCorrectionGraph.Initialize(_settings.GraphKind, _settings.AmplifierChannelSetting, _settings.UnitRefs);
            _legendPanel.Connect(null, _amplifierCorrectionGraph);
            OmDataArray gainData = edit ? settings.GainData : null;
            OmDataArray phaseData = edit ? settings.PhaseData : null;
            _blobHandle = edit ? _settings.AmplifierCorrectionCurveHandle.Value : null;
            // Runs after the ComplexGainResp subscription, so loading edit data can already update
            // the legend and the Export button.
            _graphKind.InitializeComplexGainResponse(gainData, phaseData);
            _amplifierCorrectionGraph.XAxisModel.DisplayUnitChanged += XAxisUnitChanged;
            _amplifierCorrectionGraph.LeftAxisModel.DisplayUnitChanged += LeftAxisUnitChanged;
            _amplifierCorrectionGraph.RightAxisModel.DisplayUnitChanged += RightAxisUnitChanged;
            inputChannelSelectorAmplifier.Initialize(OmManager.Instance.ActiveSignalPath.SignalPathSetup, _settings.AmplifierChannelSetting);
            // The combo boxes are filled before their SelectedIndexChanged handlers are attached,
            // so the initial selection cannot write a unit back into the axis models.
            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxXUnit, _amplifierCorrectionGraph.XAxisModel.UnitList, _amplifierCorrectionGraph.XAxisModel.Unit);
            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxLeftUnit, _amplifierCorrectionGraph.LeftAxisModel.UnitList, _amplifierCorrectionGraph.LeftAxisModel.Unit);
            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxRightUnit, _amplifierCorrectionGraph.RightAxisModel.UnitList, _amplifierCorrectionGraph.RightAxisModel.Unit);
            toolStripComboBoxXUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            toolStripComboBoxLeftUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            toolStripComboBoxRightUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            // OK stays disabled until buttonStart_Click finds a valid response.
            buttonOK.Enabled = false;
            EnableExportButton();
        }

        /// <summary>
        /// Raised when the complex gain response changes: the legend is redrawn and Export follows
        /// the response's validity.
        /// </summary>
        private void OnResponseChanged(object sender, EventArgs eventArgs)
        {
            _legendPanel.Invalidate();
            EnableExportButton();
        }

        private void EnableExportButton()
        {
            buttonExport.Enabled = _graphKind.IsValidResponse;
        }

        private void ChannelSettingOnValueChanged(object sender, EventArgs eventArgs)
        {
            _legendPanel.Invalidate();
        }

        #region Event Handling
        /// <summary>
        /// Works out which axis the sending combo box belongs to and converts its selected text
        /// into a unit for that axis. An unknown sender leaves axisModel null, and nothing changes.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AxisModel axisModel = null;
            string newUnit = string.Empty;
            if (sender == toolStripComboBoxXUnit)
            {
                axisModel = _amplifierCorrectionGraph.XAxisModel; newUnit = toolStripComboBoxXUnit.SelectedItem.ToString();
            }
            else if (sender == toolStripComboBoxLeftUnit)
            {
                axisModel = _amplifierCorrectionGraph.LeftAxisModel; newUnit = toolStripComboBoxLeftUnit.SelectedItem.ToString();
            }
            else if (sender == toolStripComboBoxRightUnit)
            {
                axisModel = _amplifierCorrectionGraph.RightAxisModel; newUnit = toolStripComboBoxRightUnit.SelectedItem.ToString();
            }
            if (axisModel != null)
            {
                axisModel.DisplayUnit = UnitServices.GetUnitFromStringExact(newUnit, axisModel.DisplayUnit, true);
            }
        }

        /// <summary>
        /// Reverse direction of the combo-to-axis sync: a unit change on the axis selects the
        /// matching combo item, which may raise SelectedIndexChanged back into
        /// ComboBox_SelectedIndexChanged.
        /// </summary>
        private void RightAxisUnitChanged(object sender, EventArgs e)
        {
            toolStripComboBoxRightUnit.SelectedItem = _amplifierCorrectionGraph.RightAxisModel.Unit;
        }

        private void LeftAxisUnitChanged(object sender, EventArgs e)
        {
            toolStripComboBoxLeftUnit.SelectedItem = _amplifierCorrectionGraph.LeftAxisModel.Unit;
        }

        private void XAxisUnitChanged(object sender, EventArgs e)
        {
            toolStripComboBoxXUnit.SelectedItem = _amplifierCorrectionGraph.XAxisModel.Unit;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Designer seems to be calling this ahead of InitializeComponent
            if (splitContainer == null)
                return;
            SuspendLayout();
            // Taken before base handling so it can be compared with the form's new Width
            // afterwards.
            int oldWidth = splitContainer.Width;
            base.OnSizeChanged(e);
            // Fixing Panel2 keeps the legend width constant while the graph absorbs the resize.
            // When shrinking with the splitter already at Panel1MinSize, FixedPanel.None lets both
            // panels shrink instead.
            if (!splitContainer.Panel2Collapsed)
            {
                // We have resized the dialog down: decrement splitter distance 
                if (oldWidth > Width)
                    // we have not reached the minimum distance yet so decrement either from left or the right to preserve gap
                    splitContainer.FixedPanel = (splitContainer.Panel1MinSize == splitContainer.SplitterDistance ? FixedPanel.None : FixedPanel.Panel2);
                else
                    splitContainer.FixedPanel = FixedPanel.Panel2;
                _legendPanel.Update();
            }
            ResumeLayout(true);
        }

        /// <summary>
        /// IsSplitterFixed is set when the press lands on the splitter bar. This stops the built-in
        /// drag, so splitContainer_MouseMove moves the splitter itself with clamping and an
        /// immediate redraw.
        /// </summary>
        private void splitContainer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            splitContainer.IsSplitterFixed = splitContainer.SplitterRectangle.Contains(e.Location);
            movingSplitter = splitContainer.IsSplitterFixed;
        }

        private void splitContainer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            splitContainer.IsSplitterFixed = false;
            if (movingSplitter)
            {
                // For example, a 800-pixel container with SplitterDistance 600 records a legend
                // width of 200.
                int legendWidth = splitContainer.Width - splitContainer.SplitterDistance;
                if (legendWidth != _legendWidth)
                {
                    _legendWidth = legendWidth;
                }
            }
            movingSplitter = false;
        }

        private void splitContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (splitContainer.IsSplitterFixed)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Clamps the pointer into the allowed range. With Panel1MinSize 25,
                    // Panel2MinSize 100 and width 800, an e.X of 10 becomes 25 and an e.X of 750
                    // becomes 700.
                    int splitterDistance = Math.Max(e.X, splitContainer.Panel1MinSize);
                    splitterDistance = Math.Min(splitterDistance, splitContainer.Width - splitContainer.Panel2MinSize);
                    splitContainer.SplitterDistance = splitterDistance;
                    _amplifierCorrectionGraph.Refresh();
                    _legendPanel.Refresh();
                }
                else
                    splitContainer.IsSplitterFixed = false;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The command is executed with a null parameter, and OK is re-evaluated from
            // IsValidResponse once DoInvoke returns.
            InvokeServices.DoInvoke(() => _measureCurve.Execute(null));
            buttonOK.Enabled = _graphKind.IsValidResponse;
        }

        private void toolStripButtonGraphProperties_Click(object sender, EventArgs e)
        {
            _amplifierCorrectionGraph.ShowPropertiesDialog(DalleVex.FenmeVio.Properties.Resources.General);
        }

        /// <summary>
        /// OK passes true to save in base units; Export passes false so the file matches the
        /// graph's display units.
        /// </summary>
        private void GetGainAndPhase(bool useBaseUnits, out OmDataArray gain, out OmDataArray phase)
        {
            gain = _graphKind.GetGain(_unitRefs.Value, useBaseUnits);
            phase = _graphKind.GetPhase(_unitRefs.Value, useBaseUnits);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The speaker channel is committed before the curve, so it is written even if
                // saving the curve is later cancelled.
                OmManager.Instance.CommitMultipleChanges(new ScalarChange[]
                {
                    new ScalarChange (_settings.SpeakerVoltageChannel, _cachedSpeakerChannel),
                }, doUndoAction:false);
                OmDataArray gain, phase;
                GetGainAndPhase(true, out gain, out phase);
                // If either array is null, nothing is saved but the dialog still closes with OK.
                if (gain != null && phase != null)
                {
                    CommitChanges(gain, phase, this, _blobHandle);
                }
            }
            catch (APException ex)
            {
                // A cancel raised by CommitChanges for an empty name is not reported. Every
                // APException that reaches here keeps the dialog open by clearing DialogResult.
                if (ex.ErrorCode != APError.LoadAmplifierCurveOpCanceled)
                    ErrorService.ReportError(ex);
                DialogResult = DialogResult.None;
            }
        }

        private void toolStripButtonZoom_Click(object sender, EventArgs e)
        {
            // The zoom button uses CheckOnClick, so its Checked state already reflects the click.
            _amplifierCorrectionGraph.IsZoomActive = toolStripButtonZoom.Checked;
        }

        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            _amplifierCorrectionGraph.UndoZoomPan();
            // Resyncs the toggle button because UndoZoomPan may change IsZoomActive.
            toolStripButtonZoom.Checked = _amplifierCorrectionGraph.IsZoomActive;
        }

        /// <summary>
        /// The file is written inside a wait dialog. Its failure is not thrown but left in
        /// waitDlg.Exception, then normalized to an APException and rethrown into the catch blocks
        /// below for reporting.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            Utility.InitializeFileDialogFilter(saveFileDialog1, FileFilter.GenericCSVFiles.ToResourceString());
            if (saveFileDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                try
                {
                    GetGainAndPhase(false, out var gain, out var phase);
                    using (var waitDlg = new WaitForBlockingContextDialog(reportProgress => AmplifierCorrectionSettings.SaveCurveToFile(gain, phase, saveFileDialog1.FileName, _graphKind.XAxis.DisplayUnit.Value, _graphKind.LeftAxis.DisplayUnit.Value, _graphKind.RightAxis.DisplayUnit.Value, _unitRefs.Value)))
                    {
                        waitDlg.StartPosition = FormStartPosition.CenterParent;
                        waitDlg.ShowDialog(DalleVex.FenmeVio.Services.InstanceMgr.MainForm);
                        if (waitDlg.Exception != null)
                        {
                            //convert what we got back into APExceptions if it's not already.
                            var ex = waitDlg.Exception;
                            // Unwrap a TargetInvocationException to see whether the inner exception is already an APException.
                            if (ex is System.Reflection.TargetInvocationException)
                                ex = ex.InnerException;
                            if (ex is APException)
                                throw ex;
                            else
                                throw ApiExtensions.MakeException(APError.LoadingAmplifierCurveError, ex);
                        }
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.LoadingAmplifierCurveError, ex));
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Window preferences are keyed by the form's Name, so restoring here pairs with saving
            // in OnFormClosed.
            FenmeVio.Controls.WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(this, this.Name);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Saves both gain and phase to a the same temporary CSV file and then thru the BlobStore
        /// </summary>
        /// <param name="gain"></param>
        /// <param name="phasem"></param>
        private void CommitChanges(OmDataArray gain, OmDataArray phasem, IWin32Window parentWindow, BlobHandle bh)
        {
            // For a new curve the user names it, and the extension is forced to .csv. For an edit,
            // the existing blob's name is reused. Failures after the name is chosen are reported
            // here and not rethrown, so OK still closes the dialog.
            string fileName;
        	BlobType bt;
            string ext;
            if (bh == null)
            {
                // A new correction gets a suggested unique name that the user can edit. An empty
                // or cancelled entry is raised as cancelled without saving, which keeps the dialog open.
                fileName = BlobStore.GetUniqueBlobDefinitionName(Properties.Resources.AmplifierCorrection, BlobType.InteractiveCorrection);
                fileName = InputForm.InputBox(DalleVex.FenmeVio.Properties.Resources.NewAmplifierCorrectionNamePrompt,
                                              DalleVex.FenmeVio.Properties.Resources.NewAmplifierCorrectionNameTitle, true, fileName, null, null, parentWindow);
                if (String.IsNullOrEmpty(fileName))
                    throw ApiExtensions.MakeException(APError.LoadAmplifierCurveOpCanceled);
                // Every extension other than .csv becomes .csv; "Amp.txt" keeps its name with ext
                // ".csv", and SaveCurveToTempFile turns it into "Amp.txt.csv".
                ext = Path.GetExtension(fileName).ToLower();
                if (String.IsNullOrEmpty(ext) || !String.IsNullOrEmpty(ext) && String.Compare(ext, ".csv", StringComparison.InvariantCultureIgnoreCase) != 0)
                    ext = ".csv";
            	bt = BlobType.InteractiveCorrection;
            }
            else
            {
                bt = BlobType.InteractiveCorrection;
                // Edit path: the existing blob's name without its extension, always saved as .csv.
                fileName = Path.GetFileNameWithoutExtension(bh.Name);
                ext = ".csv";
            }
            // Also covers an edited blob whose name has no part before the extension.
            if (string.IsNullOrEmpty(fileName))
                throw ApiExtensions.MakeException(APError.LoadAmplifierCurveOpCanceled);
            string tempFile = string.Empty;
            try
            {
                // Writing and storing share one try block, so the finally block deletes the
                // temporary file whether the blob was added, replaced, rejected or failed.
                tempFile = SaveCurveToTempFile(gain, phasem, fileName, ext);
                if (bh == null)
                {
                    BlobHandle newBh = BlobStore.Instance.AddBlobFromFile(tempFile, bt);
                    // The newly added curve is selected only when it differs from the handle the
                    // settings already hold.
                    if (!newBh.Equals(_settings.AmplifierCorrectionCurveHandle.Value))
                        _settings.SelectCurve(newBh, _unitRefs.Value);
                }
                else
                    OmManager.Instance.ReplaceBlobs(new[] { bh }, tempFile);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
            catch (BlobHandleExistsException ex)
            {
                // A duplicate blob is passed to the utility together with the temp file path,
                // which the finally block then deletes.
                Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, tempFile);
            }
            catch (Exception ex)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.CreatingAmplifierCorrectionFormDlgOp, ex));
            }
            finally
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        private string SaveCurveToTempFile(OmDataArray gain, OmDataArray phase, string baseFileName, string ext)
        {
            // The using block shows a waiting cursor while the file is written and restores it on
            // return or on an exception.
            using (new InvokeServices.WaitingCursor())
            {
                string tempDir = Path.GetTempPath();
                // Strips the extension only if it equals ext: "Amp.csv" becomes "Amp" and then
                // "Amp.csv", while "Amp.txt" stays whole and becomes "Amp.txt.csv".
                string fileNoExt = (Path.GetExtension(baseFileName) != ext ? baseFileName :
                    Path.GetFileNameWithoutExtension(baseFileName));
                string strippedFileName = FilePath.StripInvalidFileChars(fileNoExt);
                // Names longer than 250 characters are cut to 250 minus the temp directory length;
                // with a 40-character temp path, a 300-character name keeps 210 characters.
                if (strippedFileName.Length > 250)
                    strippedFileName = strippedFileName.Substring(0, 250 - tempDir.Length);
                strippedFileName += ext;
                string fileName = Path.Combine(tempDir, strippedFileName);
                // The temporary file is always written in Hz, dBr and x, whatever display units
                // the graph shows, unlike Export.
                AmplifierCorrectionSettings.SaveCurveToFile(gain, phase, fileName, Unit.Hertz, Unit.dBr, Unit.x, _unitRefs.Value);
                return fileName;
            }
        }
        #endregion

    }
}
