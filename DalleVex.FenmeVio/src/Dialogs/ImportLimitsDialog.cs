/*
 * Builds upper and lower limit curves for a graph result, in a modal dialog, from one of two
 * sources: a file (or a stored limit blob placed in the file box), or one of the result's data
 * sets resampled by a chosen point-count option. The constructor subscribes to the out-of-order
 * import events of both limits, fills the combos, sets the enable states and then connects the
 * apply-limits control, passing LoadLimitData as its loader. OK loads the data once and hands it
 * to the apply control, which yields UpperLimit and LowerLimit; a failure is reported and keeps
 * the dialog open. Edits to the file box, the source radios or the apply control all rerun
 * UpdateControls, and Dispose unhooks the limit events.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using Point = System.Drawing.Point;

namespace DalleVex.FenmeVio.Dialogs
{
    // Designer class
    internal class ImportLimitsDialog
        : TelviRixDialog
    {
        /// <summary>
        /// Result whose limits and data sets feed the dialog; Dispose sets it to null.
        /// </summary>
        private AppendedGraphResult _result;
        /// <summary>
        /// Limits the out-of-order warning to one prompt per load; LoadLimitData sets it back to
        /// true before each file read.
        /// </summary>
        private bool _promptForLimitsOutOfOrder = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button buttonFileBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.RadioButton radioButtonFromFile;
        private System.Windows.Forms.RadioButton radioButtonFromGraph;
        private System.Windows.Forms.Label labelDataSet;
        private System.Windows.Forms.ComboBox comboBoxDataSet;
        private System.Windows.Forms.Label labelNumberPoints;
        private System.Windows.Forms.ComboBox comboBoxNumberOfPoints;
        private ApplyLimitCurvesControl applyLimitCurvesControl;
        private HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Label labelLimitData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem browseForFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useLimitCurveToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown numericUpDownPointCount;

        /// <summary>
        /// Assigned only by a successful OK with the matching curve selected; otherwise it keeps
        /// its previous value, null on a new dialog.
        /// </summary>
        public OmDataChannelCollection UpperLimit { get; private set; }
        public OmDataChannelCollection LowerLimit { get; private set; }

        public ImportLimitsDialog( AppendedGraphResult result, ICustomKind_ReadOnly<ReferencedValues> unitReferences )
	    {
	        InitializeComponent();

            _result = result;
	        // One handler serves both limits, so the single prompt flag covers upper and lower
	        // imports alike.
	        _result.GraphLimits.Upper.OnImportDataOutOfOrder += LimitOnOnImportDataOutOfOrder;
	        _result.GraphLimits.Lower.OnImportDataOutOfOrder += LimitOnOnImportDataOutOfOrder;

            Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString( FileFilter.FXCurveSet ) );

	        LoadControls();
            UpdateControls();
	        // LoadLimitData is passed as a callback, so the apply control can fetch the current
	        // source data through the same path that OK uses.
	        applyLimitCurvesControl.Connect( ( (ResultBase)_result ).ResultKind as DataResultConfigKind, unitReferences, LoadLimitData );
	    }

	    /// <summary>
	    /// While the flag is set, asks whether to accept X values that are not sequential, and sets
	    /// Cancel unless the user answers Yes. It then clears the flag, so later events in the same
	    /// load leave Cancel untouched.
	    /// </summary>
	    void LimitOnOnImportDataOutOfOrder( object sender, CancelEventArgs args )
	    {
	        if ( _promptForLimitsOutOfOrder )
	        {
	            args.Cancel = !( MessageBox.Show( null, Properties.Resources.XValuesNotSequential, Properties.Resources.XValuesNotSequentialTitle,
	                                              MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation ) == DialogResult.Yes );
	            _promptForLimitsOutOfOrder = false;
	        }
	    }

        /// <summary>
        /// buttonOK's DialogResult is OK, so the form closes after this handler unless the catch
        /// block resets DialogResult.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
	        try
	        {
	            OmDataChannelCollection limitData = LoadLimitData();

	            if (applyLimitCurvesControl.IsUpperSelected)
	            {
	                UpperLimit = applyLimitCurvesControl.ApplyUpperCurve( limitData );
	            }
	            if ( applyLimitCurvesControl.IsLowerSelected )
	            {
	                LowerLimit = applyLimitCurvesControl.ApplyLowerCurve( limitData );
	            }
	        }
	        catch ( Exception ex )
	        {
	            // An APException is reported as it is, and any other exception is wrapped as an
	            // internal error. Setting DialogResult to None stops the close that the OK button
	            // would otherwise trigger.
	            ErrorService.ReportError( ex as APException ?? APError.ErrInternal.MakeException( ex ), false );
	            DialogResult = DialogResult.None;
	        }
        }

        /// <summary>
        /// Both branches read through the upper limit object, even when only the lower curve will
        /// be applied. The graph branch passes the data set's type and index, the point-count
        /// option and the numeric count. The file branch reads the path in the text box.
        /// </summary>
        private OmDataChannelCollection LoadLimitData()
        {
            OmDataChannelCollection limitData;
            if ( radioButtonFromGraph.Checked )
            {
                var dataset = comboBoxDataSet.SelectedItem as DataSet;
                var multipleGreaterThan = comboBoxNumberOfPoints.SelectedItem as NumPointsComboItem;
                int pointCount = (int) numericUpDownPointCount.Value;
                limitData = _result.GraphLimits.Upper.GetDataChannelCollection( OmUtils.ToSourceDataType( dataset.DataType ),
                                                                                 dataset.DataIndex, multipleGreaterThan.NumPoints, pointCount );
            }
            else
            {
                // Re-arms the warning so this file read can prompt once even after an earlier load
                // already prompted.
                _promptForLimitsOutOfOrder = true;
                limitData = _result.GraphLimits.Upper.GetDataChannelCollectionFromFile( FileName, null );
            }
            return limitData;
        }

        /// <summary>
        /// Starts in the folder of the current file box path, after variable expansion; if that
        /// yields no folder, it uses the tracked current directory. On OK it stores the chosen path
        /// and moves the tracker to its folder.
        /// </summary>
        private void BrowseForFile()
        {
            var dir = string.Empty;
            if ( !string.IsNullOrEmpty(textBoxFileName.Text) )
            {
                dir = System.IO.Path.GetDirectoryName(OmManager.Instance.ExpandVariableString(textBoxFileName.Text, true));
            }

            openFileDialog1.InitialDirectory = string.IsNullOrEmpty(dir) ? CurrentDirectoryTracker.CurrentDirectory : dir;
            var result = openFileDialog1.ShowDialog(Owner);
            if (result == DialogResult.OK)
            {
                textBoxFileName.Text = openFileDialog1.FileName;
                CurrentDirectoryTracker.CurrentDirectory = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// When the left axis shows dB or percent units, a menu appears below the button with
        /// browse and stored-limit choices; for any other unit the file dialog opens directly.
        /// </summary>
        private void buttonFileBrowse_Click(object sender, EventArgs e)
        {
            if ( _result.LeftAxisModel.DisplayUnit.IsDb() || _result.LeftAxisModel.DisplayUnit.GetBaseUnit() == Unit.Percent )
            {
                contextMenuStrip1.Show(buttonFileBrowse, 0, buttonFileBrowse.Height);
            }
            else
            {
                BrowseForFile();                
            }
        }

        public string FileName
        {
            get { return textBoxFileName.Text; }
        }

        /// <summary>
        /// Disconnects the apply control and saves window preferences per machine before the base
        /// close runs.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            applyLimitCurvesControl.Disconnect();

            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Machine);

            base.OnFormClosed(e);
        }

        /// <summary>
        /// The graph source radio is enabled only when the result reports data set names. The file
        /// and graph control groups are enabled in turn, never both. For example, a file source
        /// with an empty box disables both the apply control and OK.
        /// </summary>
        private void UpdateControls()
        {
            radioButtonFromGraph.Enabled = (_result.GetDataSetNames(false).Length != 0);
            
            bool v = radioButtonFromFile.Checked;
            labelFile.Enabled = v;
            textBoxFileName.Enabled = v;
            buttonFileBrowse.Enabled = v;

            bool u = !v;
            labelDataSet.Enabled = u;
            comboBoxDataSet.Enabled = u;
            labelNumberPoints.Enabled = u;
            comboBoxNumberOfPoints.Enabled = u;
            numericUpDownPointCount.Enabled = u;

            bool f = !string.IsNullOrEmpty(textBoxFileName.Text);
            // Uses the non-short-circuit `|`, which gives the same result as `||` for these bool
            // values.
            applyLimitCurvesControl.Enabled = ( radioButtonFromGraph.Checked | f );
            buttonOK.Enabled = ( radioButtonFromGraph.Checked | f ) && applyLimitCurvesControl.IsOk;
        }

        /// <summary>
        /// If there are no data sets, adds the None placeholder and disables the graph inputs. The
        /// point-count index selected equals the number of non-Manual options: with four options,
        /// one of them Manual, index 3 is selected.
        /// </summary>
        private void LoadControls()
        {
            foreach ( DataSet ds in ( (ResultBase)_result ).DataSets )
            {
                comboBoxDataSet.Items.Add( ds );
            }
            if (comboBoxDataSet.Items.Count == 0)
            {
                comboBoxDataSet.Items.Add(Properties.Resources.None);
                comboBoxDataSet.Enabled = false;
                comboBoxNumberOfPoints.Enabled = false;
                numericUpDownPointCount.Enabled = false;
            }
            comboBoxDataSet.SelectedIndex = 0;

            int greaterThanIndex = 0;
            foreach ( NumberOfGraphPoints multipleGreaterThan in Enumerations.GraphPointsEnumeration )
            {
                comboBoxNumberOfPoints.Items.Add( new NumPointsComboItem( multipleGreaterThan ) );
                if ( multipleGreaterThan != NumberOfGraphPoints.Manual )
                {
                    ++greaterThanIndex;
                }
            }

            comboBoxNumberOfPoints.SelectedIndex = greaterThanIndex;

            // Starts on the file source; the designer-wired CheckedChanged may already run
            // UpdateControls, and the constructor calls it again anyway.
            radioButtonFromFile.Checked = true;
        }

        private void radioButtonFileOrGraph_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void textBoxFileName_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void applyLimitCurvesControl_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Rebuilds the submenu each time it opens, from stored blobs of plain-text or
        /// triple-limit-point type, keeping each blob in its item's Tag. The submenu is disabled
        /// when no such blobs exist.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            useLimitCurveToolStripMenuItem.DropDownItems.Clear();

            foreach (var b in BlobStore.Instance.GetBlobsOfType(new[] { BlobType.PlainText, BlobType.TripleLimitPts }))
            {
                var item = useLimitCurveToolStripMenuItem.DropDownItems.Add(b.Name);
                item.Tag = b;
            }

            useLimitCurveToolStripMenuItem.Enabled = useLimitCurveToolStripMenuItem.DropDownItems.Count > 0;
        }

        private void browseForFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowseForFile();
        }

        private void useLimitCurveToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Puts the blob's string form into the file box; this fires TextChanged, and
            // LoadLimitData later reads that text as the file name.
            textBoxFileName.Text = e.ClickedItem.Tag.ToString();
        }

	    /// <summary>
	    /// Matches the displayed text against the Manual option's resource string and shows the
	    /// numeric count box only on a match.
	    /// </summary>
	    private void comboBoxNumberOfPoints_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        bool manual = false;
	        foreach ( var numPoints in Enumerations.GraphPointsEnumeration )
	        {
	            if ( comboBoxNumberOfPoints.Text == ResourceService.GetString( numPoints ) && numPoints == NumberOfGraphPoints.Manual )
	            {
	                manual = true;
	            }
	        }
	        numericUpDownPointCount.Visible = manual;
	    }

	    /// <summary>
	    /// Unhooking the limit events stops the result's event lists from holding references to
	    /// this dialog after disposal.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	        if ( disposing )
	        {
	            if ( _result != null )
	            {
	                _result.GraphLimits.Upper.OnImportDataOutOfOrder -= LimitOnOnImportDataOutOfOrder;
	                _result.GraphLimits.Lower.OnImportDataOutOfOrder -= LimitOnOnImportDataOutOfOrder;
	                _result = null;
	            }

	            if ( components != null )
	            {
	                components.Dispose();
	            }
	        }
	        base.Dispose( disposing );
	    }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLimitsDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.horizontalDivider1 = new HorizontalDivider();
            this.horizontalDivider2 = new HorizontalDivider();
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.buttonFileBrowse = new System.Windows.Forms.Button();
            this.radioButtonFromFile = new System.Windows.Forms.RadioButton();
            this.radioButtonFromGraph = new System.Windows.Forms.RadioButton();
            this.labelDataSet = new System.Windows.Forms.Label();
            this.labelNumberPoints = new System.Windows.Forms.Label();
            this.applyLimitCurvesControl = new ApplyLimitCurvesControl();
            this.comboBoxDataSet = new System.Windows.Forms.ComboBox();
            this.comboBoxNumberOfPoints = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelLimitData = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownPointCount = new System.Windows.Forms.NumericUpDown();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.browseForFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useLimitCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCount)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFile, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFileName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonFileBrowse, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonFromFile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonFromGraph, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDataSet, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelNumberPoints, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.applyLimitCurvesControl, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDataSet, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxNumberOfPoints, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelLimitData, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownPointCount, 2, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // horizontalDivider1
            // 
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, HelpContextId.None);
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // horizontalDivider2
            // 
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, HelpContextId.None);
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.helpContextProvider1.SetContextId(this.labelFile, HelpContextId.None);
            this.labelFile.Name = "labelFile";
            // 
            // textBoxFileName
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxFileName, 2);
            this.helpContextProvider1.SetContextId(this.textBoxFileName, HelpContextId.None);
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.TextChanged += new System.EventHandler(this.textBoxFileName_TextChanged);
            // 
            // buttonFileBrowse
            // 
            this.helpContextProvider1.SetContextId(this.buttonFileBrowse, HelpContextId.None);
            resources.ApplyResources(this.buttonFileBrowse, "buttonFileBrowse");
            this.buttonFileBrowse.Name = "buttonFileBrowse";
            this.buttonFileBrowse.UseVisualStyleBackColor = true;
            this.buttonFileBrowse.Click += new System.EventHandler(this.buttonFileBrowse_Click);
            // 
            // radioButtonFromFile
            // 
            resources.ApplyResources(this.radioButtonFromFile, "radioButtonFromFile");
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonFromFile, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonFromFile, HelpContextId.None);
            this.radioButtonFromFile.Name = "radioButtonFromFile";
            this.radioButtonFromFile.TabStop = true;
            this.radioButtonFromFile.UseVisualStyleBackColor = true;
            this.radioButtonFromFile.CheckedChanged += new System.EventHandler(this.radioButtonFileOrGraph_CheckedChanged);
            // 
            // radioButtonFromGraph
            // 
            resources.ApplyResources(this.radioButtonFromGraph, "radioButtonFromGraph");
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonFromGraph, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonFromGraph, HelpContextId.None);
            this.radioButtonFromGraph.Name = "radioButtonFromGraph";
            this.radioButtonFromGraph.TabStop = true;
            this.radioButtonFromGraph.UseVisualStyleBackColor = true;
            this.radioButtonFromGraph.CheckedChanged += new System.EventHandler(this.radioButtonFileOrGraph_CheckedChanged);
            // 
            // labelDataSet
            // 
            resources.ApplyResources(this.labelDataSet, "labelDataSet");
            this.helpContextProvider1.SetContextId(this.labelDataSet, HelpContextId.None);
            this.labelDataSet.Name = "labelDataSet";
            // 
            // labelNumberPoints
            // 
            resources.ApplyResources(this.labelNumberPoints, "labelNumberPoints");
            this.helpContextProvider1.SetContextId(this.labelNumberPoints, HelpContextId.None);
            this.labelNumberPoints.Name = "labelNumberPoints";
            // 
            // applyLimitCurvesControl
            // 
            resources.ApplyResources(this.applyLimitCurvesControl, "applyLimitCurvesControl");
            this.tableLayoutPanel1.SetColumnSpan(this.applyLimitCurvesControl, 4);
            this.helpContextProvider1.SetContextId(this.applyLimitCurvesControl, HelpContextId.None);
            this.applyLimitCurvesControl.Name = "applyLimitCurvesControl";
            this.applyLimitCurvesControl.Changed += new System.EventHandler(this.applyLimitCurvesControl_Changed);
            // 
            // comboBoxDataSet
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxDataSet, HelpContextId.None);
            this.comboBoxDataSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataSet.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDataSet, "comboBoxDataSet");
            this.comboBoxDataSet.Name = "comboBoxDataSet";
            // 
            // comboBoxNumberOfPoints
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxNumberOfPoints, HelpContextId.None);
            this.comboBoxNumberOfPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumberOfPoints.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNumberOfPoints, "comboBoxNumberOfPoints");
            this.comboBoxNumberOfPoints.Name = "comboBoxNumberOfPoints";
            this.comboBoxNumberOfPoints.SelectedIndexChanged += new System.EventHandler(this.comboBoxNumberOfPoints_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // labelLimitData
            // 
            resources.ApplyResources(this.labelLimitData, "labelLimitData");
            this.tableLayoutPanel1.SetColumnSpan(this.labelLimitData, 2);
            this.helpContextProvider1.SetContextId(this.labelLimitData, HelpContextId.None);
            this.labelLimitData.Name = "labelLimitData";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.helpContextProvider1.SetContextId(this.label1, HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // numericUpDownPointCount
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownPointCount, HelpContextId.None);
            this.numericUpDownPointCount.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDownPointCount, "numericUpDownPointCount");
            this.numericUpDownPointCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownPointCount.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownPointCount.Name = "numericUpDownPointCount";
            this.numericUpDownPointCount.Value = new decimal(new int[] { 1200, 0, 0, 0 });
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // contextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, HelpContextId.None);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseForFileToolStripMenuItem,
            this.useLimitCurveToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // browseForFileToolStripMenuItem
            // 
            this.browseForFileToolStripMenuItem.Name = "browseForFileToolStripMenuItem";
            resources.ApplyResources(this.browseForFileToolStripMenuItem, "browseForFileToolStripMenuItem");
            this.browseForFileToolStripMenuItem.Click += new System.EventHandler(this.browseForFileToolStripMenuItem_Click);
            // 
            // useLimitCurveToolStripMenuItem
            // 
            this.useLimitCurveToolStripMenuItem.Name = "useLimitCurveToolStripMenuItem";
            resources.ApplyResources(this.useLimitCurveToolStripMenuItem, "useLimitCurveToolStripMenuItem");
            this.useLimitCurveToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.useLimitCurveToolStripMenuItem_DropDownItemClicked);
            // 
            // ImportLimitsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, HelpContextId.ImportLimitsDialog);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportLimitsDialog";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCount)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Class NumPointsComboItem

        /// <summary>
        /// Lets the combo show localized text through ToString, while LoadLimitData reads the enum
        /// value directly.
        /// </summary>
        class NumPointsComboItem
        {
            public readonly NumberOfGraphPoints NumPoints;
            public NumPointsComboItem( NumberOfGraphPoints numPoints )
            {
                NumPoints = numPoints;
            }
            public override string ToString()
            {
                return ResourceService.GetString( NumPoints );
            }
        }
        #endregion
    }
}
