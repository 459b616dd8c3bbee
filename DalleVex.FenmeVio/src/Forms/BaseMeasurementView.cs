using System;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.AnalysisControls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel.Jobs
{
    /// <summary>
    /// The Windows Forms view of a measurement in sequence mode that has no WPF view
    /// (SequenceView.GetViewType): the measurement's settings panels stacked on the left (the
    /// panel shown before the generator, the generator panel, the analysis panel and its extra
    /// panel, each as the factories build and connect it for the measurement) beside its results
    /// in the graph panel. While the project is locked only the results are shown.
    /// </summary>
    internal class BaseMeasurementView : BaseSequenceView
    {
        private GraphPanel graphPanel;
        private FlowLayoutPanel settingsPanel;

        public BaseMeasurementView()
        {
            InitializeComponent();
        }

        protected override void ConnectMeasurement(BaseMeasurement meas)
        {
            base.ConnectMeasurement(meas);
            AddSettingsControl(GeneratorControlFactory.CreatePreGenControl(UiModel));
            AddSettingsControl(GeneratorControlFactory.CreateControl(meas.BaseGenerator));
            AddSettingsControl(AnalysisControlFactory.CreateAnalysisControl(UiModel));
            AddSettingsControl(AnalysisControlFactory.CreateExtraAnalysisControl(UiModel));
            graphPanel.Connect(UiModel);
        }

        protected override void DisconnectMeasurement()
        {
            graphPanel.Disconnect();
            ClearSettingsControls();
            base.DisconnectMeasurement();
        }

        public override void CloseChildWindows()
        {
            base.CloseChildWindows();
            graphPanel.ShowWindows(false);
        }

        protected override void UpdateLockedControls(bool isLocked)
        {
            settingsPanel.Visible = !isLocked;
        }

        /// <summary>Adds a panel below the others; a factory that has no panel for the measurement gives null.</summary>
        protected void AddSettingsControl(Control control)
        {
            if (control == null)
                return;
            control.Margin = new Padding(0, 0, 0, 4);
            settingsPanel.Controls.Add(control);
        }

        /// <summary>The panels are released from the measurement's settings, then removed and disposed.</summary>
        private void ClearSettingsControls()
        {
            foreach (Control control in settingsPanel.Controls.Cast<Control>().ToList())
            {
                (control as IConnectableControl)?.Disconnect();
                settingsPanel.Controls.Remove(control);
                control.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearSettingsControls();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            graphPanel = new GraphPanel();
            settingsPanel = new FlowLayoutPanel();
            panelView.SuspendLayout();
            SuspendLayout();
            graphPanel.Dock = DockStyle.Fill;
            graphPanel.Name = "graphPanel";
            graphPanel.ToolbarVisible = true;
            graphPanel.TabIndex = 0;
            settingsPanel.AutoScroll = true;
            settingsPanel.AutoSize = true;
            settingsPanel.Dock = DockStyle.Left;
            settingsPanel.FlowDirection = FlowDirection.TopDown;
            settingsPanel.WrapContents = false;
            settingsPanel.Name = "settingsPanel";
            settingsPanel.TabIndex = 1;
            panelView.Controls.Add(graphPanel);
            panelView.Controls.Add(settingsPanel);
            Name = "BaseMeasurementView";
            panelView.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// The view of a pass/fail measurement: its results, and on the left the button that edits
    /// how the pass/fail decision is taken for the measurement's run mode (the prompt after the
    /// measurement, the program step, or the text or CSV file read), as the project tree's edit does.
    /// </summary>
    internal class PassFailView : BaseMeasurementView
    {
        /// <summary>The button is made anew at each connect, as the panels are disposed at disconnect.</summary>
        protected override void ConnectMeasurement(BaseMeasurement meas)
        {
            base.ConnectMeasurement(meas);
            var buttonEditSettings = new Button { Text = "Pass/Fail Settings...", AutoSize = true };
            buttonEditSettings.Click += ButtonEditSettingsOnClick;
            AddSettingsControl(buttonEditSettings);
        }

        private void ButtonEditSettingsOnClick(object sender, EventArgs e)
        {
            if (!(Measurement is PassFailMeasurement passFail))
                return;
            switch (passFail.RunMode)
            {
                case PassFailRunMode.AfterMeasurement:
                    using (var dialog = new PassFailMeasurementPromptDialog(new PassFailMeasurementPromptEditorSettings(passFail.ContextRecord)))
                        dialog.ShowDialog(this);
                    break;
                case PassFailRunMode.AsProgramStep:
                    using (var dialog = new PassFailProgramStepDialog(passFail.ContextRecord))
                        dialog.ShowDialog(this);
                    break;
                case PassFailRunMode.ReadAsTextOrCsvFile:
                    using (var dialog = new PassFailReadFileSettingsDialog(passFail.ContextRecord))
                        dialog.ShowDialog(this);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
