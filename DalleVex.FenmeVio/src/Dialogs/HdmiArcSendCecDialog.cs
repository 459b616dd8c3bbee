/*
 * Shows a fixed-size dialog for sending single CEC commands over an HDMI ARC link. The constructor
 * fills the read-only connector and initiator fields, chooses which ARC buttons appear from the
 * isRx flag, and subscribes to changes in the setup's connectors. Each button click goes through
 * SendCecCommand, which addresses the follower picked in the combo box. The dialog closes itself
 * once the watched connector is no longer HDMI ARC, and Dispose unsubscribes both handlers. Window
 * placement is restored on load and saved on close under a key built from the form name and the
 * initiator type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Dialogs
{
	public class HdmiArcSendCecDialog : Form
	{
		private readonly IHdmiCecTransmitter _hdmiCecTransmitter;

		private readonly string _connectorName;

		private readonly CecDeviceType _to;

		private readonly CecDeviceType _from;

		private readonly SignalPathSetupMeasurement _setup;

		private IContainer components;

		private Label labelTo;

		private Label labelFrom;

		private ReadingTextBox readingTextBoxFrom;

		private Button buttonInitiateArc;

		private Button buttonReportArcInitiated;

		private Button buttonReportArcTerminated;

		private Button buttonRequestArcInitiation;

		private Button buttonRequestArcTermination;

		private Button buttonTerminateArc;

		private ReadingTextBox readingTextBoxConnector;

		private Label labelConnector;

		private Button buttonPing;

		private ComboBox comboBoxFollower;

		private HorizontalDivider horizontalDivider1;

		private ApTableLayoutPanel tableLayoutPanel1;

		public HdmiArcSendCecDialog(IHdmiCecTransmitter hdmiCecTransmitter, string connectorName, CecDeviceType to, CecDeviceType from, bool isRx, SignalPathSetupMeasurement setup)
		{
			InitializeComponent();
			_hdmiCecTransmitter = hdmiCecTransmitter;
			_connectorName = connectorName;
			_from = from;
			_to = to;
			_setup = setup;
			readingTextBoxConnector.Text = _connectorName;
			// Select(0, 0) leaves the caret at the start with no text highlighted, so the
			// read-only reading does not open fully selected.
			readingTextBoxConnector.Select(0, 0);
			readingTextBoxFrom.Text = ResourceService.GetString(_from);
			readingTextBoxFrom.Select(0, 0);
			// With isRx true only Initiate and Terminate ARC show; with false only the four Report
			// and Request buttons show; Ping is shown in both cases.
			buttonInitiateArc.Visible = isRx;
			buttonReportArcInitiated.Visible = !isRx;
			buttonReportArcTerminated.Visible = !isRx;
			buttonRequestArcInitiation.Visible = !isRx;
			buttonRequestArcTermination.Visible = !isRx;
			buttonTerminateArc.Visible = isRx;
			// Preselects the combo entry that matches the resource text for _to, because the
			// selected index is later sent as the follower address, so item order must follow
			// CecDeviceType.
			Utility.LoadComboBox<CecDeviceType>(comboBoxFollower, null, ResourceService.GetString(_to));
			// Only one of the two handlers is subscribed, depending on isRx, while Dispose removes
			// both.
			if (!isRx)
			{
				((IScalarKind)_setup.ContextRecord.OutputConnector).ValueChanged += OutputConnector_ValueChanged;
			}
			else
			{
				_setup.ContextRecord.InputConnectorChanged += InputConnector_ValueChanged;
			}
		}

		private void OutputConnector_ValueChanged(object sender, EventArgs e)
		{
			if (_setup.OutputConnector.Type != OutputConnectorType.HdmiArc)
			{
				Close();
			}
		}

		private void InputConnector_ValueChanged(object sender, EventArgs e)
		{
			// The dialog stays open while at least one input is still HDMI ARC; an empty Inputs
			// list makes All return true, so it closes.
			if (_setup.Inputs.All((SignalPathSetupInputSettings q) => q.InputConnector.Type != InputConnectorType.HdmiArc))
			{
				Close();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Adding _from to the key keeps separate saved placements for dialogs that use
			// different initiators.
			WindowUtilities.RestoreWindowPreferences(this, this.Name + _from.ToString());
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, this.Name + _from.ToString());
			base.OnFormClosed(e);
		}

		private void buttonInitiateArc_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.InitiateArc);
		}

		private void buttonReportArcInitiated_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.ReportArcInitiated);
		}

		private void buttonReportArcTerminated_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.ReportArcTerminated);
		}

		private void buttonRequestArcInitiation_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.RequestArcInitiation);
		}

		private void buttonRequestArcTermination_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.RequestArcTermination);
		}

		private void buttonTerminateArc_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.TerminateArc);
		}

		private void buttonPing_Click(object sender, EventArgs e)
		{
			SendCecCommand(CecCommandTypeEnum.GivePhysicalAddress);
		}

		private void SendCecCommand(CecCommandTypeEnum opcode)
		{
			// SelectedIndex becomes the follower byte, so index 0 to 15 maps directly to the
			// sixteen combo entries; with nothing selected the unchecked cast of -1 yields 255.
			_hdmiCecTransmitter.SendCecCommand(null, (byte)comboBoxFollower.SelectedIndex, HdmiArcInputSettings.CecCommandEnumToCecOpcode(opcode), null, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Removes the subscriptions so the setup's events no longer hold a reference to
				// this form after it is disposed.
				if (_setup != null)
				{
					((IScalarKind)_setup.ContextRecord.OutputConnector).ValueChanged -= OutputConnector_ValueChanged;
					_setup.ContextRecord.InputConnectorChanged -= InputConnector_ValueChanged;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HdmiArcSendCecDialog));
			labelTo = new Label();
			labelFrom = new Label();
			buttonInitiateArc = new Button();
			buttonReportArcInitiated = new Button();
			buttonReportArcTerminated = new Button();
			buttonRequestArcInitiation = new Button();
			buttonRequestArcTermination = new Button();
			buttonTerminateArc = new Button();
			labelConnector = new Label();
			buttonPing = new Button();
			comboBoxFollower = new ComboBox();
			tableLayoutPanel1 = new ApTableLayoutPanel();
			readingTextBoxConnector = new ReadingTextBox();
			readingTextBoxFrom = new ReadingTextBox();
			horizontalDivider1 = new HorizontalDivider();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// labelTo
			resources.ApplyResources(labelTo, "labelTo");
			labelTo.Name = "labelTo";
			// labelFrom
			resources.ApplyResources(labelFrom, "labelFrom");
			labelFrom.Name = "labelFrom";
			// buttonInitiateArc
			resources.ApplyResources(buttonInitiateArc, "buttonInitiateArc");
			buttonInitiateArc.Name = "buttonInitiateArc";
			buttonInitiateArc.UseVisualStyleBackColor = true;
			buttonInitiateArc.Click += buttonInitiateArc_Click;
			// buttonReportArcInitiated
			resources.ApplyResources(buttonReportArcInitiated, "buttonReportArcInitiated");
			buttonReportArcInitiated.Name = "buttonReportArcInitiated";
			buttonReportArcInitiated.UseVisualStyleBackColor = true;
			buttonReportArcInitiated.Click += buttonReportArcInitiated_Click;
			// buttonReportArcTerminated
			resources.ApplyResources(buttonReportArcTerminated, "buttonReportArcTerminated");
			buttonReportArcTerminated.Name = "buttonReportArcTerminated";
			buttonReportArcTerminated.UseVisualStyleBackColor = true;
			buttonReportArcTerminated.Click += buttonReportArcTerminated_Click;
			// buttonRequestArcInitiation
			resources.ApplyResources(buttonRequestArcInitiation, "buttonRequestArcInitiation");
			buttonRequestArcInitiation.Name = "buttonRequestArcInitiation";
			buttonRequestArcInitiation.UseVisualStyleBackColor = true;
			buttonRequestArcInitiation.Click += buttonRequestArcInitiation_Click;
			// buttonRequestArcTermination
			resources.ApplyResources(buttonRequestArcTermination, "buttonRequestArcTermination");
			buttonRequestArcTermination.Name = "buttonRequestArcTermination";
			buttonRequestArcTermination.UseVisualStyleBackColor = true;
			buttonRequestArcTermination.Click += buttonRequestArcTermination_Click;
			// buttonTerminateArc
			resources.ApplyResources(buttonTerminateArc, "buttonTerminateArc");
			buttonTerminateArc.Name = "buttonTerminateArc";
			buttonTerminateArc.UseVisualStyleBackColor = true;
			buttonTerminateArc.Click += buttonTerminateArc_Click;
			// labelConnector
			resources.ApplyResources(labelConnector, "labelConnector");
			labelConnector.Name = "labelConnector";
			// buttonPing
			resources.ApplyResources(buttonPing, "buttonPing");
			buttonPing.Name = "buttonPing";
			buttonPing.UseVisualStyleBackColor = true;
			buttonPing.Click += buttonPing_Click;
			// comboBoxFollower
			resources.ApplyResources(comboBoxFollower, "comboBoxFollower");
			comboBoxFollower.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxFollower.FormattingEnabled = true;
			comboBoxFollower.Items.AddRange(new object[]
			{
				resources.GetString("comboBoxFollower.Items"),
				resources.GetString("comboBoxFollower.Items1"),
				resources.GetString("comboBoxFollower.Items2"),
				resources.GetString("comboBoxFollower.Items3"),
				resources.GetString("comboBoxFollower.Items4"),
				resources.GetString("comboBoxFollower.Items5"),
				resources.GetString("comboBoxFollower.Items6"),
				resources.GetString("comboBoxFollower.Items7"),
				resources.GetString("comboBoxFollower.Items8"),
				resources.GetString("comboBoxFollower.Items9"),
				resources.GetString("comboBoxFollower.Items10"),
				resources.GetString("comboBoxFollower.Items11"),
				resources.GetString("comboBoxFollower.Items12"),
				resources.GetString("comboBoxFollower.Items13"),
				resources.GetString("comboBoxFollower.Items14"),
				resources.GetString("comboBoxFollower.Items15")
			});
			comboBoxFollower.Name = "comboBoxFollower";
			// tableLayoutPanel1
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(labelConnector, 0, 0);
			tableLayoutPanel1.Controls.Add(buttonPing, 1, 10);
			tableLayoutPanel1.Controls.Add(comboBoxFollower, 1, 2);
			tableLayoutPanel1.Controls.Add(buttonTerminateArc, 1, 9);
			tableLayoutPanel1.Controls.Add(labelFrom, 0, 1);
			tableLayoutPanel1.Controls.Add(buttonRequestArcTermination, 1, 8);
			tableLayoutPanel1.Controls.Add(labelTo, 0, 2);
			tableLayoutPanel1.Controls.Add(readingTextBoxConnector, 1, 0);
			tableLayoutPanel1.Controls.Add(readingTextBoxFrom, 1, 1);
			tableLayoutPanel1.Controls.Add(buttonReportArcInitiated, 1, 5);
			tableLayoutPanel1.Controls.Add(buttonReportArcTerminated, 1, 6);
			tableLayoutPanel1.Controls.Add(buttonRequestArcInitiation, 1, 7);
			tableLayoutPanel1.Controls.Add(buttonInitiateArc, 1, 4);
			tableLayoutPanel1.Controls.Add(horizontalDivider1, 0, 3);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// readingTextBoxConnector
			resources.ApplyResources(readingTextBoxConnector, "readingTextBoxConnector");
			readingTextBoxConnector.BackColor = Color.FromArgb(38, 56, 66);
			readingTextBoxConnector.ForeColor = Color.Lime;
			readingTextBoxConnector.Name = "readingTextBoxConnector";
			readingTextBoxConnector.ReadOnly = true;
			readingTextBoxConnector.ShowDisabled = false;
			// readingTextBoxFrom
			resources.ApplyResources(readingTextBoxFrom, "readingTextBoxFrom");
			readingTextBoxFrom.BackColor = Color.FromArgb(38, 56, 66);
			readingTextBoxFrom.ForeColor = Color.Lime;
			readingTextBoxFrom.Name = "readingTextBoxFrom";
			readingTextBoxFrom.ReadOnly = true;
			readingTextBoxFrom.ShowDisabled = false;
			// horizontalDivider1
			tableLayoutPanel1.SetColumnSpan(horizontalDivider1, 2);
			resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
			horizontalDivider1.Label = null;
			horizontalDivider1.Name = "horizontalDivider1";
			horizontalDivider1.TabStop = false;
			// HdmiArcSendCecDialog
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "HdmiArcSendCecDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
