/*
 * A WinForms panel for one bench-mode measurement. It binds the inner source controls, nested
 * sweep, repeat/append boxes, graph and a hosted WPF result list to the measurement's settings,
 * and keeps the start and analyze buttons in step with the running state. The constructor does all
 * event wiring and Dispose undoes it. UpdateButtons and ConfigureFunctionControls run last, after
 * every field they read is set. The layout keeps column 0 of every row control at the same width
 * and sizes the settings panel to its content plus any scroll bar.
 */
namespace DalleVex.FenmeVio.Forms
{
  using DalleVex.API;
  using DalleVex.FenmeVio.AnalysisControls;
  using DalleVex.FenmeVio.Controls;
  using static DalleVex.FenmeVio.Controls.EventBindings;
  using DalleVex.FenmeVio.Properties;
  using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
  using DalleVex.FenmeVio.UserModel;
  using DalleVex.FenmeVio.UserModel.BenchMode;
  using DalleVex.FenmeVio.UserModel.Measurements;
  using DalleVex.FenmeVio.UserModel.Services;
  using DalleVex.Common;
  using DalleVex.Common.Controls;
  using DalleVex.Components;
  using DalleVex.Components.Themes;
  using DalleVex.Components.WPF.Results;
  using DalleVex.Om.Common;
  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows;
  using System.Windows.Forms;
  using Bitmap = System.Drawing.Bitmap;
  using Color = System.Drawing.Color;
  using Size = System.Drawing.Size;
  using UserControl = System.Windows.Forms.UserControl;

  /// <summary>
  /// ObserveProperties and UnobserveProperties are empty. Subscriptions are made only in the
  /// constructor and removed only in Dispose.
  /// </summary>
  internal class BenchModeSweepPanel : UserControl, IBenchMeasurementPanel
  {
    /// <summary>
    /// promptUserForFile is stored and later passed to the sweep source control. helpId becomes the
    /// help context of the whole panel.
    /// </summary>
    public BenchModeSweepPanel(BenchMode benchMode, BenchModeMeasurementUiModel uiModel, Func<string> promptUserForFile, HelpContextId helpId)
    {
      InitializeComponent();
      _promptUserForFile = promptUserForFile;
      _uiModel = uiModel;
      this.helpContextProvider1.SetContextId(this, helpId);

      this._benchMode = benchMode;
      // Both handlers are detached in Dispose. Running-state changes refresh the buttons, and
      // display-index changes show or hide the graph windows.
      _benchMode.IsRunningChanged += BenchModeOnIsRunningChanged;
      _benchMode.ActiveDisplayIndexChanged += BenchModeOnActiveDisplayIndexChanged;

      this._setupContext = benchMode.SetupContext;
      // Only stepped sweeps listen for source, generator-type and connector changes, because those
      // changes need the sweep source control to be reconnected.
      if (uiModel.Settings is SteppedSweepSettings steppedSweep)
      {
        steppedSweep.SourceChanged += OnSourceChanged;
        _setupContext.Generator.GeneratorType.ValueChanged += OnSourceChanged;
        _setupContext.InputConnectorChanged += OnSourceChanged;
        _setupContext.OutputConnectorChanged += OnSourceChanged;
      }

      _settings = uiModel.Settings;
      // InnerSweepParamChanged rebinds the graph, check boxes and nested sweep control.
      // Source2Changed only realigns the columns.
      _settings.InnerSweepParamChanged += SteppedSweepOnSourceChanged;
      _settings.NestedSweepSettings.Source2Changed += NestedSweepSettingsOnSource2Changed;
      // With no inner sweep parameter, the combo box and its label are hidden instead of being
      // bound.
      if (_settings.InnerSweepParam != null)
      {
        settingComboBoxInnerSweepSource.Setting = _settings.InnerSweepParam;
        EventBindings.Set(settingComboBoxInnerSweepSource, _settings.InnerSweepParam, EventBindings.Type.Enabled);
      }
      else
      {
        settingComboBoxInnerSweepSource.Visible = false;
        labelSweepSource.Visible = false;
      }

      var theme = UiThemeManager.Instance.Panel3Theme;
      apTableLayoutPanelStartButtons.BackColor = theme.ControlBackColor;
      panelTable.BackColor = theme.ControlBackColor;

      var fileAnalysisSettings = benchMode.SignalPathSetup.AnalyzeFileSettings;
      // The file-analysis flag decides whether the Analyze button is visible and whether the run
      // button reads Generate or Start.
      _fileAnalysisActive = fileAnalysisSettings.WavefilePathsActive;
      _fileAnalysisActive.ValueChanged += FileAnalysisActiveOnValueChanged;
      // Must run after _settings and _fileAnalysisActive are assigned, since UpdateButtons reads
      // both.
      UpdateButtons();
      // Comes last because building the inner controls needs _settings, _setupContext, _uiModel
      // and _promptUserForFile.
      ConfigureFunctionControls();
    }

    public BenchModeMeasurementUiModel UiModel => _uiModel;

    /// <inheritdoc />
    public void ObserveProperties()
    {
    }

    /// <inheritdoc />
    public void UnobserveProperties()
    {
    }

    private void OnSourceChanged(object sender, EventArgs e)
    {
      // _sweepControl exists only for the SteppedSweep function and is cleared once that control
      // is disposed. Otherwise a source change does nothing here.
      if (_sweepControl != null)
      {
        // Disconnecting before reconnecting keeps the control from holding bindings to the
        // previous source's settings.
        _sweepControl.Disconnect();
        ConnectSweepSourceControl();
      }
    }

    private void ConnectSweepSourceControl()
    {
      // Expects _settings to be a SteppedSweepSettings. It is reached from the SteppedSweep branch
      // and from handlers that are attached only for that type.
      var sweep = _settings as SteppedSweepSettings;

      var preSweepDelaySetting = sweep.PreSweepDelaySetting;
      ISignalSelector signalSelector = null;
      IEnumKind_ReadOnly<FrequencySweepSignalType> signalType = null;
      InputSelectionIntSetting externalInput = null;
      InputChannelSetting inputChannel = null;

      Func<SteppedFrequencySweepDefinition> getSweepDefinition = null;
      // Input, channel and signal-type settings are gathered only for the ExternalAnalog and
      // RmsMeter sources. Every other source connects with all of them null.
      if (sweep.Source == SweepSourceParameterType.ExternalAnalog || sweep.Source == SweepSourceParameterType.RmsMeter)
      {
        externalInput = sweep.ExternalSweepInputSetting;
        inputChannel = sweep.ChannelOfInterestSetting;
        signalType = sweep.FrequencySweepSignalSettings.SignalVar;
        // When the signal-type variable is active under the Hide rule, a selector and a definition
        // getter are built. Otherwise signalType is reset to null, so the control gets no signal
        // choice.
        if (signalType.IsActive(ActiveRuleType.Hide))
        {
          signalSelector = new SteppedFrequencySweepSelector(sweep.FrequencySweepSignalSettings);
          // The lambda reads InternalSweepSignalDefinition each time it is called, not once at
          // connect time.
          getSweepDefinition = () => sweep.InternalSweepSignalDefinition;
        }
        else
        {
          signalType = null;
        }
      }
      _sweepControl.Connect(sweep.SourceParams, _setupContext, preSweepDelaySetting, sweep.ReadingRateSetting, signalSelector, signalType, getSweepDefinition, _promptUserForFile, externalInput, inputChannel, sweep.SweepResultCollection, sweep.RegulateEachStepSetting, sweep.RegulationSettingsInternal);
    }

    private void BenchModeOnActiveDisplayIndexChanged(object sender, EventArgs eventArgs)
    {
      // The graph windows show only while the active display index is one above the function's
      // enum value. For example, if (int)Function is 2, they show only at index 3.
      graphPanel.ShowWindows(_benchMode.ActiveDisplayIndex == (int)_settings.Function + 1);
    }

    private void NestedSweepSettingsOnSource2Changed(object sender, EventArgs eventArgs)
    {
      // AlignColumns is queued through InvokeServices.BeginInvoke rather than run inside the
      // event.
      InvokeServices.BeginInvoke(AlignColumns);
    }

    private void FileAnalysisActiveOnValueChanged(object sender, EventArgs eventArgs)
    {
      UpdateButtons();
    }

    private void SweepControlOnDisposed(object sender, EventArgs eventArgs)
    {
      // Clearing the reference stops OnSourceChanged from reconnecting a disposed control.
      _sweepControl.Disposed -= SweepControlOnDisposed;
      _sweepControl = null;
    }

    /// <summary>
    /// Returns the inner sweep control appropriate for the bench test function.
    /// </summary>
    /// <returns></returns>
    private Control CreateInnerSweepControl()
    {
      // Functions other than SteppedSweep and SignalAnalyzer return null, so
      // ConfigureFunctionControls adds no inner control.
      switch (_settings.Function)
      {
        case BenchTestFunction.SteppedSweep:
          var sweepSourceControl = new BenchModeSweepSourceControl { TabIndex = 0, Margin = new Padding(0) };
          _sweepControl = sweepSourceControl;
          // The Disposed handler is attached before connecting, so the field is always cleared
          // when the control goes away.
          _sweepControl.Disposed += SweepControlOnDisposed;
          ConnectSweepSourceControl();
          return sweepSourceControl;

        case BenchTestFunction.SignalAnalyzer:
          // For SignalAnalyzer, _settings is read as an FftAnalyzer, and its Settings object is
          // what the analysis control binds to.
          var fftAnalyzer = _settings as FftAnalyzer;
          var settings = fftAnalyzer.Settings;
          var signalAnalyzerAnalysisControl = new SignalAnalyzerAnalysisControl();
          signalAnalyzerAnalysisControl.Connect(_setupContext, settings);
          return signalAnalyzerAnalysisControl;

        default:
          return null;
      }
    }

    /// <summary>
    /// Configures the Controls for the bench test function.
    /// </summary>
    private void ConfigureFunctionControls()
    {
      // The inner control goes to cell (0, 1) spanning both columns, under the row-0 source label
      // and combo box. Layout is suspended while it is inserted and placed.
      var innerSweepControl = CreateInnerSweepControl();
      if (innerSweepControl != null)
      {
        innerSweepControl.TabIndex = 2;
        innerSweepControl.BackColor = UiThemeManager.Instance.Panel3Theme.ControlBackColor;
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel1.Controls.Add(innerSweepControl);
        tableLayoutPanel1.SetCellPosition(innerSweepControl, new TableLayoutPanelCellPosition(0, 1));
        tableLayoutPanel1.SetColumnSpan(innerSweepControl, 2);
        tableLayoutPanel1.ResumeLayout(true);
      }

      // Graph, nested sweep and check boxes are bound for every function, whether or not an inner
      // control was created.
      nestedSweepControl1.Connect(_settings.NestedSweepSettings, _benchMode.SetupContext, UiThemeSurface.Panel3);
      settingCheckBoxRepeat.Setting = _settings.Results.RepeatSetting;
      settingCheckBoxAppend.Setting = _settings.Results.AppendSetting;
      ConnectGraph(_benchMode.SignalPathSetup);

      // The result list is a WPF control hosted in the ElementHost and bound through DataContext.
      // It must be set before AlignColumns, because SetSettingsPanelWidth measures it only when
      // Child is set.
      var resultListControl = new ResultListControl { DataContext = _uiModel.Results };
      elementHostResultSelector.Child = resultListControl;
      AlignColumns();
    }

    private void AlignColumns()
    {
      // There are two passes. The first finds the widest column 0 among all IColumnControl rows
      // and the nested sweep control, and the second applies that width to every one of them. For
      // example, widths of 120 and 150 give all of them 150.
      var width = 0;
      foreach (Control control in tableLayoutPanel1.Controls)
      {
        if (control is IColumnControl columnControl)
        {
          width = Math.Max(width, columnControl.GetColumnWidth(0));
        }
      }
      // The nested sweep control sits in panelTable, not tableLayoutPanel1, so the loops miss it
      // and it is handled separately.
      width = Math.Max(width, nestedSweepControl1.GetColumnWidth(0));

      // An absolute style pins the table's column 0 to the shared width, so it does not autosize
      // back to its own content.
      tableLayoutPanel1.LayoutSettings.ColumnStyles[0].SizeType = SizeType.Absolute;
      tableLayoutPanel1.LayoutSettings.ColumnStyles[0].Width = width;
      foreach (Control control in tableLayoutPanel1.Controls)
      {
        if (control is IColumnControl columnControl)
        {
          columnControl.SetColumnWidth(0, width);
        }
      }
      nestedSweepControl1.SetColumnWidth(0, width);

      SetSettingsPanelWidth();
    }

    private void SteppedSweepOnSourceChanged(object sender, EventArgs eventArgs)
    {
      // Graph, check boxes and nested control are disconnected and rebound from the current
      // _settings.Results and _settings.NestedSweepSettings. Layout is suspended meanwhile, and
      // only the panel width is recomputed afterwards.
      tableLayoutPanel1.SuspendLayout();

      graphPanel.Disconnect();
      settingCheckBoxRepeat.Setting = _settings.Results.RepeatSetting;
      settingCheckBoxAppend.Setting = _settings.Results.AppendSetting;
      ConnectGraph(_benchMode.SignalPathSetup);

      nestedSweepControl1.Disconnect();
      nestedSweepControl1.Connect(_settings.NestedSweepSettings, _benchMode.SetupContext, UiThemeSurface.Panel3);

      tableLayoutPanel1.ResumeLayout(true);

      SetSettingsPanelWidth();
    }

    /// <summary>
    /// True when at least one result is undocked, and false when Results is empty.
    /// </summary>
    public bool HasUndockedGraphs => _settings.Results.Any(r => !r.IsDocked);

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
    }

    private void ConnectGraph(BaseMeasurement measurement)
    {
      // The argument is only tested for null. The graph always connects to _uiModel, and a null
      // argument just disables the graph panel.
      if (measurement != null)
      {
        graphPanel.Enabled = true;
        graphPanel.Connect(_uiModel);
      }
      else
      {
        graphPanel.Enabled = false;
      }
    }

    private void SetSettingsPanelWidth()
    {
      // Width is the table's unconstrained preferred width plus its horizontal margins. For
      // example, 300 + 6 gives 306.
      var size = tableLayoutPanel1.GetPreferredSize(new Size(0, 0));
      var panelFunctionWidth = size.Width + tableLayoutPanel1.Margin.Horizontal;
      if (elementHostResultSelector.Child != null)
      {
        // AutoSize is turned off while the result list is measured and back on afterwards. The
        // panel widens to fit the list's preferred width plus its margins plus 6; for example, 320
        // + 6 + 6 = 332 beats 306.
        elementHostResultSelector.AutoSize = false;
        var resultSize = elementHostResultSelector.GetPreferredSize(Size.Empty);
        var preferredResultSize = elementHostResultSelector.GetPreferredSize(elementHostResultSelector.Size);
        panelFunctionWidth = Math.Max(panelFunctionWidth, resultSize.Width + elementHostResultSelector.Margin.Horizontal + 6);
        elementHostResultSelector.AutoSize = true;
      }
      // Either scroll bar adds one vertical scroll-bar width, so 332 would become 332 +
      // SystemInformation.VerticalScrollBarWidth.
      if (panelTable.VerticalScroll.Visible || panelTable.HorizontalScroll.Visible)
      {
        panelFunctionWidth += SystemInformation.VerticalScrollBarWidth;
      }
      panelFunction.Width = panelFunctionWidth;
    }

    private void startStopButtonRunOnce_Click(object sender, EventArgs e)
    {
      try
      {
        // Toggles the measurement. Only APException is caught; it is reported without being
        // rethrown, and the buttons are refreshed because the state may not have changed.
        if (_settings.IsStarted)
        {
          _settings.Stop();
        }
        else
        {
          _settings.Start();
        }
      }
      catch (API.APException ex)
      {
        ErrorService.ReportError(ex, false);
        UpdateButtons();
      }
    }

    private void BenchModeOnIsRunningChanged(object sender, EventArgs eventArgs)
    {
      UpdateButtons();
    }

    /// <summary>
    /// Sets state of the buttons for this benchmode function.
    /// </summary>
    private void UpdateButtons()
    {
      // A null file-analysis flag counts as false.
      bool analyze = _fileAnalysisActive != null && _fileAnalysisActive.Value;
      if (_settings.IsStarted)
      {
        startStopButtonRunOnce.Text = Resources.ButtonStop;
        startStopButtonRunOnce.Image = ImageManager.Instance.GetImage(ImageDescriptor.StopOpaque);

        // While started, Analyze is enabled only during analysis, where it serves as a stop
        // button.
        startStopButtonAnalyze.Enabled = _settings.IsAnalyzing;
      }
      else
      {
        // While stopped, the run button reads Generate when file analysis is active and Start
        // otherwise.
        startStopButtonRunOnce.Text = analyze ? Resources.ButtonGenerate : Resources.ButtonStart;
        startStopButtonRunOnce.Image = ImageManager.Instance.GetImage(ImageDescriptor.StartOpaque);
        startStopButtonAnalyze.Enabled = true;
      }
      // The run button is disabled during analysis whether or not the measurement is started.
      startStopButtonRunOnce.Enabled = !_settings.IsAnalyzing;
      // With file analysis active, the run button stays visible only when the settings allow
      // starting and analyzing together.
      startStopButtonRunOnce.Visible = !analyze || _settings.AllowStartAndAnalyze;

      startStopButtonAnalyze.Visible = analyze;
      if (_settings.IsAnalyzing)
      {
        startStopButtonAnalyze.Text = Resources.ButtonStop;
        startStopButtonAnalyze.Image = ImageManager.Instance.GetImage(ImageDescriptor.StopOpaque);
      }
      else
      {
        startStopButtonAnalyze.Text = Resources.ButtonAnalyze;
        startStopButtonAnalyze.Image = ImageManager.Instance.GetImage(ImageDescriptor.StartOpaque);
      }
    }

    private void helpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      helpContextProvider1.ShowHelp(this, null);
    }

    private void tableLayoutPanel1_SizeChanged(object sender, EventArgs e)
    {
      SetSettingsPanelWidth();
    }

    private void startStopButtonAnalyze_Click(object sender, EventArgs e)
    {
      try
      {
        // This branches on IsStarted, not IsAnalyzing, so Analyze stops any started measurement
        // and calls Analyze only from the stopped state.
        if (_settings.IsStarted)
        {
          _settings.Stop();
        }
        else
        {
          _settings.Analyze();
        }
      }
      catch (API.APException ex)
      {
        ErrorService.ReportError(ex, false);
        UpdateButtons();
      }
    }

    #region Dispose

    /// <summary>
    /// Setting bindings are detached from the controls, every handler added in the constructor is
    /// removed, and references are dropped. Child controls, including any sweep control, are
    /// disposed by base.Dispose afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        graphPanel?.Disconnect();

        if (settingCheckBoxAppend != null)
        {
          settingCheckBoxAppend.Setting = null;
        }

        if (settingCheckBoxRepeat != null)
        {
          settingCheckBoxRepeat.Setting = null;
        }

        if (settingComboBoxInnerSweepSource != null)
        {
          settingComboBoxInnerSweepSource.Setting = null;
        }

        if (_settings != null)
        {
          // Only SourceChanged depends on the settings type. The setup-context handlers are
          // removed below whatever the type.
          if (_settings is SteppedSweepSettings sweepSettings)
          {
            sweepSettings.SourceChanged -= OnSourceChanged;
          }

          _settings.InnerSweepParamChanged -= SteppedSweepOnSourceChanged;
          _settings.NestedSweepSettings.Source2Changed -= NestedSweepSettingsOnSource2Changed;
          _settings = null;
        }

        if (_setupContext != null)
        {
          _setupContext.Generator.GeneratorType.ValueChanged -= OnSourceChanged;
          _setupContext.InputConnectorChanged -= OnSourceChanged;
          _setupContext.OutputConnectorChanged -= OnSourceChanged;
          _setupContext = null;
        }

        _uiModel = null;

        _promptUserForFile = null;
        if (_fileAnalysisActive != null)
        {
          _fileAnalysisActive.ValueChanged -= FileAnalysisActiveOnValueChanged;
          _fileAnalysisActive = null;
        }

        if (_benchMode != null)
        {
          _benchMode.IsRunningChanged -= BenchModeOnIsRunningChanged;
          _benchMode.ActiveDisplayIndexChanged -= BenchModeOnActiveDisplayIndexChanged;
          _benchMode = null;
        }
        this.components?.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion Dispose

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenchModeSweepPanel));
      this.panelFunction = new System.Windows.Forms.Panel();
      this.panelTable = new System.Windows.Forms.Panel();
      this.nestedSweepControl1 = new DalleVex.FenmeVio.Controls.NestedSweepControl();
      this.elementHostResultSelector = new System.Windows.Forms.Integration.ElementHost();
      this.labelNestedSweep = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.labelSweepSource = new System.Windows.Forms.Label();
      this.settingComboBoxInnerSweepSource = new DalleVex.Components.SettingComboBox();
      this.apTableLayoutPanelStartButtons = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
      this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
      this.startStopButtonRunOnce = new DalleVex.FenmeVio.Controls.StartStopButton();
      this.startStopButtonAnalyze = new DalleVex.FenmeVio.Controls.StartStopButton();
      this.horizontalDividerStartButtons = new DalleVex.FenmeVio.Controls.HorizontalDivider();
      this.flowLayoutPanelAppendRepeat = new System.Windows.Forms.FlowLayoutPanel();
      this.settingCheckBoxRepeat = new DalleVex.Components.SettingCheckBox();
      this.settingCheckBoxAppend = new DalleVex.Components.SettingCheckBox();
      this.graphPanel = new DalleVex.Common.Controls.GraphPanel();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.panelFunction.SuspendLayout();
      this.panelTable.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.apTableLayoutPanelStartButtons.SuspendLayout();
      this.flowLayoutPanelButtons.SuspendLayout();
      this.flowLayoutPanelAppendRepeat.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelFunction
      // 
      resources.ApplyResources(this.panelFunction, "panelFunction");
      this.helpContextProvider1.SetContextId(this.panelFunction, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.panelFunction.Controls.Add(this.panelTable);
      this.panelFunction.Controls.Add(this.apTableLayoutPanelStartButtons);
      this.panelFunction.Name = "panelFunction";
      // 
      // panelTable
      // 
      resources.ApplyResources(this.panelTable, "panelTable");
      this.helpContextProvider1.SetContextId(this.panelTable, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.panelTable.Controls.Add(this.nestedSweepControl1);
      this.panelTable.Controls.Add(this.elementHostResultSelector);
      this.panelTable.Controls.Add(this.labelNestedSweep);
      this.panelTable.Controls.Add(this.tableLayoutPanel1);
      this.panelTable.Name = "panelTable";
      // 
      // nestedSweepControl1
      // 
      resources.ApplyResources(this.nestedSweepControl1, "nestedSweepControl1");
      this.helpContextProvider1.SetContextId(this.nestedSweepControl1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.nestedSweepControl1.Name = "nestedSweepControl1";
      // 
      // elementHostResultSelector
      // 
      resources.ApplyResources(this.elementHostResultSelector, "elementHostResultSelector");
      this.helpContextProvider1.SetContextId(this.elementHostResultSelector, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.elementHostResultSelector.Name = "elementHostResultSelector";
      this.elementHostResultSelector.Child = null;
      // 
      // labelNestedSweep
      // 
      resources.ApplyResources(this.labelNestedSweep, "labelNestedSweep");
      this.helpContextProvider1.SetContextId(this.labelNestedSweep, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.labelNestedSweep.Name = "labelNestedSweep";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.tableLayoutPanel1.ContextMenuStrip = this.contextMenuStrip1;
      this.tableLayoutPanel1.Controls.Add(this.labelSweepSource, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.settingComboBoxInnerSweepSource, 1, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.SizeChanged += new System.EventHandler(this.tableLayoutPanel1_SizeChanged);
      // 
      // contextMenuStrip1
      // 
      this.helpContextProvider1.SetContextId(this.contextMenuStrip1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
      this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
      // 
      // labelSweepSource
      // 
      resources.ApplyResources(this.labelSweepSource, "labelSweepSource");
      this.helpContextProvider1.SetContextId(this.labelSweepSource, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.labelSweepSource.Name = "labelSweepSource";
      // 
      // settingComboBoxInnerSweepSource
      // 
      this.helpContextProvider1.SetContextId(this.settingComboBoxInnerSweepSource, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.settingComboBoxInnerSweepSource.FormattingEnabled = true;
      this.settingComboBoxInnerSweepSource.HideTextWhenDisabled = false;
      resources.ApplyResources(this.settingComboBoxInnerSweepSource, "settingComboBoxInnerSweepSource");
      this.settingComboBoxInnerSweepSource.Name = "settingComboBoxInnerSweepSource";
      this.settingComboBoxInnerSweepSource.ShowUpownButtons = false;
      // 
      // apTableLayoutPanelStartButtons
      // 
      resources.ApplyResources(this.apTableLayoutPanelStartButtons, "apTableLayoutPanelStartButtons");
      this.helpContextProvider1.SetContextId(this.apTableLayoutPanelStartButtons, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.apTableLayoutPanelStartButtons.Controls.Add(this.flowLayoutPanelButtons, 0, 0);
      this.apTableLayoutPanelStartButtons.Controls.Add(this.horizontalDividerStartButtons, 0, 2);
      this.apTableLayoutPanelStartButtons.Controls.Add(this.flowLayoutPanelAppendRepeat, 0, 1);
      this.apTableLayoutPanelStartButtons.Name = "apTableLayoutPanelStartButtons";
      // 
      // flowLayoutPanelButtons
      // 
      resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
      this.helpContextProvider1.SetContextId(this.flowLayoutPanelButtons, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.flowLayoutPanelButtons.Controls.Add(this.startStopButtonRunOnce);
      this.flowLayoutPanelButtons.Controls.Add(this.startStopButtonAnalyze);
      this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
      // 
      // startStopButtonRunOnce
      // 
      this.startStopButtonRunOnce.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(106)))), ((int)(((byte)(166)))));
      this.helpContextProvider1.SetContextId(this.startStopButtonRunOnce, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.startStopButtonRunOnce.DisabledTextColor = System.Drawing.SystemColors.GrayText;
      resources.ApplyResources(this.startStopButtonRunOnce, "startStopButtonRunOnce");
      this.startStopButtonRunOnce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
      this.startStopButtonRunOnce.Name = "startStopButtonRunOnce";
      this.startStopButtonRunOnce.UseVisualStyleBackColor = false;
      this.startStopButtonRunOnce.Click += new System.EventHandler(this.startStopButtonRunOnce_Click);
      // 
      // startStopButtonAnalyze
      // 
      this.startStopButtonAnalyze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(106)))), ((int)(((byte)(166)))));
      this.helpContextProvider1.SetContextId(this.startStopButtonAnalyze, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.startStopButtonAnalyze.DisabledTextColor = System.Drawing.SystemColors.GrayText;
      resources.ApplyResources(this.startStopButtonAnalyze, "startStopButtonAnalyze");
      this.startStopButtonAnalyze.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
      this.startStopButtonAnalyze.Name = "startStopButtonAnalyze";
      this.startStopButtonAnalyze.UseVisualStyleBackColor = false;
      this.startStopButtonAnalyze.Click += new System.EventHandler(this.startStopButtonAnalyze_Click);
      // 
      // horizontalDividerStartButtons
      // 
      this.helpContextProvider1.SetContextId(this.horizontalDividerStartButtons, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      resources.ApplyResources(this.horizontalDividerStartButtons, "horizontalDividerStartButtons");
      this.horizontalDividerStartButtons.Label = null;
      this.horizontalDividerStartButtons.Name = "horizontalDividerStartButtons";
      this.horizontalDividerStartButtons.TabStop = false;
      // 
      // flowLayoutPanelAppendRepeat
      // 
      resources.ApplyResources(this.flowLayoutPanelAppendRepeat, "flowLayoutPanelAppendRepeat");
      this.helpContextProvider1.SetContextId(this.flowLayoutPanelAppendRepeat, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.flowLayoutPanelAppendRepeat.Controls.Add(this.settingCheckBoxRepeat);
      this.flowLayoutPanelAppendRepeat.Controls.Add(this.settingCheckBoxAppend);
      this.flowLayoutPanelAppendRepeat.Name = "flowLayoutPanelAppendRepeat";
      // 
      // settingCheckBoxRepeat
      // 
      resources.ApplyResources(this.settingCheckBoxRepeat, "settingCheckBoxRepeat");
      this.helpContextProvider1.SetContextId(this.settingCheckBoxRepeat, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.settingCheckBoxRepeat.Name = "settingCheckBoxRepeat";
      this.settingCheckBoxRepeat.UseVisualStyleBackColor = true;
      // 
      // settingCheckBoxAppend
      // 
      resources.ApplyResources(this.settingCheckBoxAppend, "settingCheckBoxAppend");
      this.helpContextProvider1.SetContextId(this.settingCheckBoxAppend, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.settingCheckBoxAppend.Name = "settingCheckBoxAppend";
      this.settingCheckBoxAppend.UseVisualStyleBackColor = true;
      // 
      // graphPanel
      // 
      resources.ApplyResources(this.graphPanel, "graphPanel");
      this.graphPanel.BackColor = System.Drawing.SystemColors.Control;
      this.helpContextProvider1.SetContextId(this.graphPanel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.graphPanel.Name = "graphPanel";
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
      // BenchModeSweepPanel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
      this.helpContextProvider1.SetContextId(this, default(DalleVex.FenmeVio.UserModel.HelpContextId));
      this.Controls.Add(this.graphPanel);
      this.Controls.Add(this.panelFunction);
      this.Name = "BenchModeSweepPanel";
      this.panelFunction.ResumeLayout(false);
      this.panelFunction.PerformLayout();
      this.panelTable.ResumeLayout(false);
      this.panelTable.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.apTableLayoutPanelStartButtons.ResumeLayout(false);
      this.apTableLayoutPanelStartButtons.PerformLayout();
      this.flowLayoutPanelButtons.ResumeLayout(false);
      this.flowLayoutPanelAppendRepeat.ResumeLayout(false);
      this.flowLayoutPanelAppendRepeat.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion Code Generated by the Windows Form Designer

    private BenchMode _benchMode;
    /// <summary>
    /// Taken from the bench mode in the constructor. Its generator and connector events drive
    /// sweep-source reconnection.
    /// </summary>
    private SignalPathSetupContext _setupContext;
    /// <summary>
    /// The measurement settings behind the panel. They drive the button states, the inner control
    /// choice and the graph, result and nested-sweep bindings.
    /// </summary>
    private BenchModeMeasurementBase _settings;
    /// <summary>
    /// Null-checked in UpdateButtons and Dispose. A true value shows the Analyze button.
    /// </summary>
    private IBoolKind_ReadOnly _fileAnalysisActive;
    private Func<string> _promptUserForFile;
    /// <summary>
    /// Non-null only while a SteppedSweep source control exists and is not disposed.
    /// </summary>
    private BenchModeSweepSourceControl _sweepControl;
    private System.ComponentModel.IContainer components;
    private FlowLayoutPanel flowLayoutPanelAppendRepeat;
    private SettingCheckBox settingCheckBoxRepeat;
    private OpenFileDialog openFileDialog1;
    /// <summary>
    /// Also reachable outside this class within the assembly and by derived classes. It is
    /// disconnected in Dispose and in SteppedSweepOnSourceChanged before being rebound.
    /// </summary>
    protected internal GraphPanel graphPanel;
    private SettingCheckBox settingCheckBoxAppend;
    private StartStopButton startStopButtonRunOnce;
    private Panel panelFunction;
    private ApTableLayoutPanel tableLayoutPanel1;
    private Label labelSweepSource;
    private SettingComboBox settingComboBoxInnerSweepSource;
    private BenchModeMeasurementUiModel _uiModel;
    private HorizontalDivider horizontalDividerStartButtons;
    private NestedSweepControl nestedSweepControl1;
    private HelpContextProvider helpContextProvider1;
    private ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private Panel panelTable;
    private ApTableLayoutPanel apTableLayoutPanelStartButtons;
    private StartStopButton startStopButtonAnalyze;
    private FlowLayoutPanel flowLayoutPanelButtons;
    /// <summary>
    /// Hosts the WPF ResultListControl. SetSettingsPanelWidth measures it only while its Child is
    /// set.
    /// </summary>
    private System.Windows.Forms.Integration.ElementHost elementHostResultSelector;
    private System.Windows.Forms.Label labelNestedSweep;
  }
}
