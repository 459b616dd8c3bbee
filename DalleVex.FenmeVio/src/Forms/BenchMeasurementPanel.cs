/*
 * A Windows Forms panel for one bench-mode measurement: a WPF measurement control docked on the
 * left inside an element host, and a graph panel filling the rest. The constructor picks the WPF
 * control from the measurement's function, binds it to the UI model's data context and subscribes
 * to the bench mode's running, display-index and generator-settings events. Tracked state changes
 * registered through ObserveProperties re-size the host. Dispose unregisters those handlers and
 * detaches the hosted control.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.Components.WPF.Common;
using FenmeVio.UiModel.Common;
using DalleVex.EDID;
using System;
using System.Windows;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    internal class BenchMeasurementPanel : System.Windows.Forms.UserControl, IBenchMeasurementPanel
    {
        /// <summary>
        /// Source of the subscribed events; set to null in Dispose once its handlers are removed.
        /// </summary>
        private BenchMode _benchMode;

        /// <summary>
        /// Compared by reference in SettingsOnOnGenerateShowSettings to pick out events meant for
        /// this panel.
        /// </summary>
        private BenchModeMeasurementBase _settings;
        public BenchModeMeasurementUiModel UiModel { get; private set; }
        private readonly System.Windows.Controls.UserControl _control;
        /// <summary>
        /// Static, so each function's WPF control is created once and then reused by every later
        /// panel of that function; StepResponse and Chirp keep separate instances of the same
        /// control type.
        /// </summary>
        private static TimeRecorderMeasurementControl _recorderControl;
        private static ChirpMeasurementControl _acousticRespControl;
        private static ChirpMeasurementControl _chirpControl;
        private static TransferFunctionMeasurementControl _transferFuncControl;

        public BenchMeasurementPanel(BenchMode benchMode, BenchModeMeasurementUiModel uiModel, HelpContextId helpId)
        {
            InitializeComponent();
            helpContextProvider1.SetContextId(this, helpId);
            UiModel = uiModel;
            _benchMode = benchMode;
            _benchMode.IsRunningChanged += BenchModeOnIsRunningChanged;
            _benchMode.ActiveDisplayIndexChanged += BenchModeOnActiveDisplayIndexChanged;

            _settings = uiModel.Settings;
            _benchMode.MeasurementCollection.OnGenerateShowSettings += SettingsOnOnGenerateShowSettings;

            // Lazily fills the matching static field, so the first panel of a function creates its
            // control. Any other function throws, after the handlers above are already attached.
            _control = _settings.Function switch
            {
                BenchTestFunction.TimeRecorder => (System.Windows.Controls.UserControl)(_recorderControl ?? (_recorderControl = new TimeRecorderMeasurementControl())),
                BenchTestFunction.TransferFunction => _transferFuncControl ?? (_transferFuncControl = new TransferFunctionMeasurementControl()),
                BenchTestFunction.StepResponse => _acousticRespControl ?? (_acousticRespControl = new ChirpMeasurementControl()),
                BenchTestFunction.Chirp => _chirpControl ?? (_chirpControl = new ChirpMeasurementControl()),
                _ => throw new ArgumentException("Invalid Measurement")
            };

            // Needed every time because a reused control may still point at an earlier panel's
            // data context.
            _control.DataContext = UiModel.DataContext;

            elementHost1.Child = _control;
            
            ConnectGraph(_benchMode.SignalPathSetup);
            Utility.ForceDispatcherSize(elementHost1, Height);

        }

        /// <summary>
        /// The event comes from the shared measurement collection, so every open panel receives it;
        /// the sender check lets only the panel owning these settings open the dialog.
        /// </summary>
        private void SettingsOnOnGenerateShowSettings(object sender, object generator)
        {
            if (sender != _settings)
            {
                return;
            }
            global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowSaveChirpGeneratorWaveformDialog((ContinuousSweepGenerator)generator);
        }
        public void ObserveProperties()
        {
            if (UiModel.DataContext != null)
                OmManager.Instance.Statebase.AddPropertiesAction(StateChanged, UiModel.DataContext.TrackedProperties);
        }

        public void UnobserveProperties()
        {
            if (UiModel.DataContext != null)
                OmManager.Instance.Statebase.RemovePropertiesAction(StateChanged);
        }

        private void StateChanged()
        {
            Utility.ForceDispatcherSize(elementHost1, Height);
        }

        private void BenchModeOnActiveDisplayIndexChanged(object sender, System.EventArgs eventArgs)
        {
            // Display indices are offset by one from the function's enum value: a function whose
            // value is 2 shows its graph windows only when the active index is 3.
            graphPanel.ShowWindows((_benchMode.ActiveDisplayIndex == (int)_settings.Function + 1));
        }

        /// <summary>
        /// The graph is enabled and connected to the UI model only when a measurement is supplied;
        /// a null one leaves it disabled.
        /// </summary>
        private void ConnectGraph(BaseMeasurement measurement)
        {
            if (measurement != null)
            {
                graphPanel.Enabled = true;
                graphPanel.Connect(UiModel);
            }
            else
            {
                graphPanel.Enabled = false;
            }
        }

        private void BenchModeOnIsRunningChanged(object sender, System.EventArgs eventArgs)
        {
            _control.InvalidateVisual();
        }

        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void ClearElementHostChild()
        {
            if (elementHost1.Child is FrameworkElement fe)
            {
                // Builds a delegate bound to the host for its handler of that name, so it matches
                // the host's own subscription and the -= below removes it. Without this, the
                // reused control would keep a reference to a disposed host.
                SizeChangedEventHandler eventHandler = (SizeChangedEventHandler)System.Delegate.CreateDelegate(typeof(SizeChangedEventHandler), elementHost1, "childFrameworkElement_SizeChanged");
                fe.SizeChanged -= eventHandler;
                // Breaks the link between the shared control and this panel's model.
                fe.DataContext = null;
            }
            elementHost1.Child = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removed even if ObserveProperties was never called.
                OmManager.Instance.Statebase.RemovePropertiesAction(StateChanged);


                graphPanel?.Dispose();
                ClearElementHostChild();
                _settings = null;
                UiModel = null;

                if (_benchMode != null)
                {
                    _benchMode.IsRunningChanged -= BenchModeOnIsRunningChanged;
                    _benchMode.ActiveDisplayIndexChanged -= BenchModeOnActiveDisplayIndexChanged;
                    _benchMode.MeasurementCollection.OnGenerateShowSettings -= SettingsOnOnGenerateShowSettings;
                    _benchMode = null;
                }

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The element host is added last, so it docks Left first, at least 100 pixels wide, and
        /// the graph panel fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            helpToolStripMenuItem = new ToolStripMenuItem();
            this.graphPanel = new GraphPanel();
            this.openFileDialog1 = new OpenFileDialog();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.elementHost1 = new DalleVex.Components.WPF.Common.ElementHostEx();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // graphPanel
            // 
            this.graphPanel.AutoSize = true;
            this.graphPanel.BackColor = System.Drawing.SystemColors.Control;
            this.helpContextProvider1.SetContextId(this.graphPanel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.graphPanel.Dock = DockStyle.Fill;
            this.graphPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.graphPanel.Location = new System.Drawing.Point(100, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(741, 577);
            this.graphPanel.TabIndex = 1;
            this.graphPanel.ToolbarDividerVisible = true;
            this.graphPanel.ToolbarVisible = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // elementHost1
            // 
            this.elementHost1.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.elementHost1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Left;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Margin = new System.Windows.Forms.Padding(0);
            this.elementHost1.MinimumSize = new System.Drawing.Size(100, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(100, 577);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // BenchMeasurementPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 234, 240);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.graphPanel);
            this.Controls.Add(this.elementHost1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "BenchMeasurementPanel";
            this.Size = new System.Drawing.Size(841, 577);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        protected internal GraphPanel graphPanel;
        private OpenFileDialog openFileDialog1;
        private HelpContextProvider helpContextProvider1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ElementHostEx elementHost1;
    }
}
