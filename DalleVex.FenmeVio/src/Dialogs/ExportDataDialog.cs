using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Exports the data of a measurement's results to a file (CSV, Excel or MATLAB, by the file's
    /// extension): the results to export are checked in the list, one data set of theirs is
    /// chosen, and the number of points is set for a result that takes one. Opened for the data
    /// settings only (the graph panel's data settings button) it sets the results' point counts
    /// and exports nothing.
    /// </summary>
    internal class ExportDataDialog : Form
    {
        private readonly List<ImportExportResult> _results;
        private readonly bool _dataSettingsOnly;
        private readonly CheckedListBox _listResults;
        private readonly NumericUpDown _numericPoints;
        private readonly ComboBox _comboDataSet;
        private readonly TextBox _textBoxFile;
        private readonly CheckBox _checkBoxAppend;
        private readonly Button _buttonOk;

        public ExportDataDialog(IEnumerable<ImportExportResult> results, bool dataSettingsOnly = false)
        {
            _results = results.Where(r => r.CanExportData).ToList();
            _dataSettingsOnly = dataSettingsOnly;
            SuspendLayout();
            Text = dataSettingsOnly ? "Data Settings" : "Export Data";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, dataSettingsOnly ? 250 : 340);

            _listResults = new CheckedListBox { Location = new Point(12, 12), Size = new Size(416, 160), CheckOnClick = true };
            foreach (var result in _results)
                _listResults.Items.Add(result, result.Checked);
            _listResults.ItemCheck += (sender, e) => _results[e.Index].Checked = e.NewValue == CheckState.Checked;
            _listResults.SelectedIndexChanged += (sender, e) => ShowPointCount();

            var labelPoints = new Label { Text = "Points:", Location = new Point(12, 184), Size = new Size(60, 20) };
            _numericPoints = new NumericUpDown { Location = new Point(80, 182), Size = new Size(100, 20), Minimum = 1, Maximum = int.MaxValue, Enabled = false };
            _numericPoints.ValueChanged += (sender, e) => SetPointCount();

            var labelDataSet = new Label { Text = "Data set:", Location = new Point(12, 216), Size = new Size(60, 20), Visible = !dataSettingsOnly };
            _comboDataSet = new ComboBox { Location = new Point(80, 213), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList, Visible = !dataSettingsOnly };
            var labelFile = new Label { Text = "File:", Location = new Point(12, 248), Size = new Size(60, 20), Visible = !dataSettingsOnly };
            _textBoxFile = new TextBox { Location = new Point(80, 245), Size = new Size(267, 20), Visible = !dataSettingsOnly };
            var buttonBrowse = new Button { Text = "Browse...", Location = new Point(353, 244), Size = new Size(75, 23), Visible = !dataSettingsOnly };
            buttonBrowse.Click += (sender, e) => BrowseFile();
            _checkBoxAppend = new CheckBox { Text = "Append to the file", Location = new Point(80, 272), Size = new Size(200, 20), Visible = !dataSettingsOnly };

            int buttonTop = ClientSize.Height - 35;
            _buttonOk = new Button { Text = dataSettingsOnly ? "OK" : "Export", Location = new Point(272, buttonTop), Size = new Size(75, 23) };
            _buttonOk.Click += (sender, e) => Accept();
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(353, buttonTop), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { _listResults, labelPoints, _numericPoints, labelDataSet, _comboDataSet, labelFile, _textBoxFile, buttonBrowse, _checkBoxAppend, _buttonOk, buttonCancel });
            CancelButton = buttonCancel;
            ResumeLayout(false);

            LoadDataSets();
            if (_listResults.Items.Count > 0)
                _listResults.SelectedIndex = 0;
        }

        private ImportExportResult SelectedResult =>
            _listResults.SelectedIndex >= 0 ? _results[_listResults.SelectedIndex] : null;

        /// <summary>The data sets offered are those of the first result (with "all data sets").</summary>
        private void LoadDataSets()
        {
            _comboDataSet.Items.Clear();
            var first = _results.FirstOrDefault();
            if (first == null)
                return;
            foreach (var dataSet in first.GetDataSets(true))
                _comboDataSet.Items.Add(dataSet);
            if (_comboDataSet.Items.Count > 0)
                _comboDataSet.SelectedIndex = 0;
        }

        private void ShowPointCount()
        {
            var result = SelectedResult;
            _numericPoints.Enabled = result != null && result.PointCountActive;
            if (result != null && result.PointCountActive)
                _numericPoints.Value = Math.Max(_numericPoints.Minimum, result.PointCount);
        }

        private void SetPointCount()
        {
            var result = SelectedResult;
            if (result != null && result.PointCountActive && result.PointCount != (int)_numericPoints.Value)
                result.PointCount = (int)_numericPoints.Value;
        }

        private void BrowseFile()
        {
            using (var dialog = new SaveFileDialog
            {
                Filter = "CSV files (*.csv)|*.csv|Excel files (*.xlsx)|*.xlsx|MATLAB files (*.mat)|*.mat",
                FileName = _textBoxFile.Text,
                OverwritePrompt = !_checkBoxAppend.Checked,
            })
            {
                if (!string.IsNullOrEmpty(CurrentDirectoryTracker.CurrentDirectory))
                    dialog.InitialDirectory = CurrentDirectoryTracker.CurrentDirectory;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _textBoxFile.Text = dialog.FileName;
                    CurrentDirectoryTracker.CurrentDirectory = System.IO.Path.GetDirectoryName(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Data settings: closes (the point counts are already set). Export: writes the checked
        /// results' chosen data set to the file while the wait dialog shows the progress; the
        /// dialog stays open on a failure, which is reported.
        /// </summary>
        private void Accept()
        {
            if (_dataSettingsOnly)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            var fileName = _textBoxFile.Text.Trim();
            if (fileName.Length == 0)
            {
                BrowseFile();
                fileName = _textBoxFile.Text.Trim();
                if (fileName.Length == 0)
                    return;
            }
            var dataSet = _comboDataSet.SelectedItem as DataSet ?? DataSet.All;
            var append = _checkBoxAppend.Checked;
            using (var wait = new WaitForBlockingContextDialog(progress => ResultCollection.DoExport(progress, fileName, _results, dataSet, append)))
            {
                wait.StartPosition = FormStartPosition.CenterParent;
                wait.ShowDialog(this);
                var exception = wait.Exception is System.Reflection.TargetInvocationException ? wait.Exception.InnerException : wait.Exception;
                if (exception is APException apException)
                {
                    apException.ReportError();
                    return;
                }
                if (exception != null)
                {
                    ApiExtensions.MakeException(APError.DataExportFailed, exception).ReportError();
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
