/*
 * Hosts one result's graph in a WinForms control and connects it to that result's events. Connect
 * subscribes to the result's copy, save-image, save-report, properties, secondary-result and
 * data-changed events, and Disconnect, also run from Dispose, unsubscribes the same set and
 * removes the parameter panels. Bottom-docked parameter panels are built from a
 * ResultControlsUiModel for the primary result and, once a secondary result appears, a second
 * panel for it, labelled left and right. The actual drawing is left to DrawImage, which derived
 * classes override. Save, CopyToClipboard and ReportImageData each compute a frame, raise
 * SavingImage while drawing into a bitmap, metafile or PDF, and lower it afterwards. Window size
 * and location are kept as named preferences whose item name comes from the result kind in
 * Connect, and mini reports combine measurement details, data-set notes and an EMF image of the
 * graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.Common;
using DalleVex.Common.Controls;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using PdfExport = DataDynamics.ActiveReports.Export.Pdf.PdfExport;
using DalleVex.AppServices;
using FenmeVio.UiModel.Results;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Base class for result displays; its constructor is protected, so only derived classes are
    /// created, and most of its virtual members do nothing here until overridden.
    /// </summary>
    internal class DisplayControl : UserControl
    {
        #region UI Controls

        /// <summary>
        /// Lower bounds for the frame GetFrameRect builds from the client area; DefaultHeight is
        /// also passed to DrawThumbnailDirect.
        /// </summary>
        internal const int DefaultWidth = 800;
        internal const int DefaultHeight = 600;

        /// <summary>
        /// Panel for the secondary result; null until OnSecondaryResultCreated builds it, and also
        /// null if the secondary model has no controls.
        /// </summary>
        private GraphParamsControl _panelGraphParamsRight;
        /// <summary>
        /// Panel for the primary result; null when Connect ran with imageOnly or the model has no
        /// controls.
        /// </summary>
        private GraphParamsControl _panelGraphParamsLeft;

        /// <summary>
        /// Item name for every window preference; it is set in Connect, so the Undocked* properties
        /// depend on Connect having run first.
        /// </summary>
        private string _windowPrefName;

        private ToolStrip _mergedContextMenu;
        private IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Fail takes precedence over warning: if any active channel failed the fail triangle is
        /// returned, even if other channels were not run. A channel not run, an invalid result or
        /// any warning gives the warning triangle, and otherwise null means no overlay.
        /// </summary>
        private Image StatusImage
        {
            get
            {
                if (Result.ActiveGraphChannels.Any(l => l.LimitStatus == LimitStatus.Fail))
                {
                    return StaticResources.TriangleFail;
                }

                if (Result.ActiveGraphChannels.Any(l => l.LimitStatus == LimitStatus.NotRun)
                    || !Result.IsValid
                    || Result.Warnings.Any())
                {
                    return StaticResources.TriangleWarning;
                }

                return null;
            }
        }

        /// <summary>
        /// Renders at a fixed 630 x 375 frame, because GetFrameRect returns the given size verbatim
        /// when both are positive. The bitmap goes with StatusImage and the derived flag to
        /// DrawThumbnailDirect, which writes into img. Unlike the export paths this does not set
        /// SavingImage, and the thumbnail flag passed to DrawImage is true only here.
        /// </summary>
        internal virtual void DrawThumbnail(Image img)
        {
            Rectangle frame = GetFrameRect(630, 375);
            using (Bitmap bmp = new Bitmap(frame.Width, frame.Height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    DrawImage(frame, g, true);
                    Utility.DrawThumbnailDirect(bmp, img, DefaultHeight, 355, Result.IsDerived, StatusImage);
                }
            }
        }
        #endregion

        /// <summary>
        /// Context Menu that includes entries for this control and the dock manager.
        /// </summary>
        public ToolStrip MergedContextMenu
        {
            get { return _mergedContextMenu; }
            set
            {
                _mergedContextMenu = value;
            }
        }

        // Minimum size when display is undocked.
        private Size _undockedMinimumSize = new Size(500, 300);

        #region Constructors

        /// <summary>
        /// The designer setup creates components and the tooltip; a result is attached later
        /// through Connect.
        /// </summary>
        protected DisplayControl()
        {
            InitializeComponent();
        }
        #endregion Constructors

        /// <summary>
        /// Called for DataValueChanged of the primary result and, while subscribed, of the
        /// secondary result; the base does nothing.
        /// </summary>
        public virtual void OnResultsChanged()
        {
        }

        private void _result_DataValueChanged(object sender, System.EventArgs e)
        {
            OnResultsChanged();
        }

        /// <summary>
        /// Connects the display to the primary result of the given result UI model.
        /// </summary>
        public virtual void Connect(PrimaryResultUiModel primaryResultUiModel, bool imageOnly)
        {
            // Result is assigned first because CreateModel, the subscriptions and the prefix below
            // all read it; every handler added here is removed again in Disconnect.
            Result = primaryResultUiModel.PrimaryResult;
            ResultModel = primaryResultUiModel;
            ResultControlsUiModel = ResultControlsUiModel.CreateModel(Result);
            Result.OnCopyToClipboard += OnCopyToClipboard;
            Result.OnSaveImage += OnSaveImage;
            Result.OnSaveReport += ResultOnOnSaveReport;
            Result.OnShowResultsProperties += OnShowProperties;
            Result.SecondaryResultCreated += SecondaryResultCreated;
            Result.SecondaryResultDisposing += SecondaryResultDisposing;
            Result.DataValueChanged += _result_DataValueChanged;

            // Image-only displays get no parameter panel, so CalcMinWidthToFitControls and
            // CalcMinHeightToFitControls return 0 for them.
            if (!imageOnly)
            {
                _panelGraphParamsLeft = AddAxisParamsControls(this.Controls, Result, ResultControlsUiModel, string.Empty);
            }

            // establish setting names based on result kind for dock and window sizing
            string prefix = Result.ResultKind.DebugName;

            // the prefName is used as a preference name so we need to translate
            // a few of the characters for spaces and symbols which are not valid
            char[] rkChars = {' ', '+', '/'};
            // Replaces space, plus and slash with underscores, so a kind named "A+B/C" becomes
            // "A_B_C".
            foreach (char ch in rkChars)
            {
                prefix = prefix.Replace(ch, '_');
            }

            // EncodeLocalName then escapes any remaining characters that are not valid in an XML
            // name, such as a leading digit.
            _windowPrefName = XmlConvert.EncodeLocalName(prefix);
        }


        /// <summary>
        /// Forwards subscriptions straight to Result without a null check, so Connect must have run
        /// before handlers are added or removed.
        /// </summary>
        public event EventHandler ResultsChanged
        {
            add
            {
                Result.ResultsChanged += value;
            }
            remove
            {
                Result.ResultsChanged -= value;
            }
        }

        /// <summary>
        /// Tolerates being called before Connect or more than once, because every step checks for
        /// null and all fields end up null.
        /// </summary>
        public virtual void Disconnect()
        {
            RemoveParamsControls();
            ResultControlsUiModel?.Dispose();
            ResultControlsUiModel = null;
            SecondaryResultControlsUiModel?.Dispose();
            SecondaryResultControlsUiModel = null;

            if (Result != null)
            {
                // The secondary handler is detached here as well, for the case where the secondary
                // result still exists and OnSecondaryResultDisposing has not run.
                if (Result.SecondaryResult != null)
                {
                    Result.SecondaryResult.DataValueChanged -= _result_DataValueChanged;
                }

                Result.OnCopyToClipboard -= OnCopyToClipboard;
                Result.OnSaveImage -= OnSaveImage;
                Result.OnSaveReport -= ResultOnOnSaveReport;
                Result.OnShowResultsProperties -= OnShowProperties;
                Result.SecondaryResultCreated -= SecondaryResultCreated;
                Result.SecondaryResultDisposing -= SecondaryResultDisposing;
                Result.DataValueChanged -= _result_DataValueChanged;
            }
            // After this, members that read Result, such as ResultName, ToolTip and
            // AnnotationsVisible, must not be used until the next Connect.
            Result = null;
            ResultModel = null;
        }

        /// <summary>
        /// Forwards the result's event to the overridable hook.
        /// </summary>
        private void SecondaryResultDisposing(object sender, System.EventArgs e)
        {
            OnSecondaryResultDisposing();
        }

        /// <summary>
        /// Forwards the result's event to the overridable hook.
        /// </summary>
        private void SecondaryResultCreated(object sender, System.EventArgs e)
        {
            OnSecondaryResultCreated();
        }

        /// <summary>
        /// Undoes OnSecondaryResultCreated: the left panel loses its "left" label and the right
        /// panel and its model are removed. Result.SecondaryResult must still be set when this
        /// runs, because its handler is detached below.
        /// </summary>
        protected virtual void OnSecondaryResultDisposing()
        {
            if (_panelGraphParamsLeft != null)
            {
                _panelGraphParamsLeft.SetLabel(string.Empty);
            }
            // The right panel's field is cleared here, so RemoveParamsControls does not
            // remove and dispose the same control again.
            RemoveAxisParamsControls(_panelGraphParamsRight);
            _panelGraphParamsRight = null;
            Result.SecondaryResult.DataValueChanged -= _result_DataValueChanged;
            SecondaryResultControlsUiModel?.Dispose();
            SecondaryResultControlsUiModel = null;
        }


        #region Setting GraphLabel management methods

        /// <summary>
        /// Removes both panels and nulls their fields, so later calls, and
        /// OnSecondaryResultDisposing, find nothing left to remove.
        /// </summary>
        protected void RemoveParamsControls()
        {
            RemoveAxisParamsControls(_panelGraphParamsLeft);
            if (_panelGraphParamsLeft != null)
            {
                _panelGraphParamsLeft.Dispose();
                _panelGraphParamsLeft = null;
            }

            RemoveAxisParamsControls(_panelGraphParamsRight);
            if (_panelGraphParamsRight != null)
            {
                _panelGraphParamsRight.Dispose();
                _panelGraphParamsRight = null;
            }
        }

        /// <summary>
        /// Null is ignored. The panel clears its own controls before it leaves this control's
        /// collection and is disposed.
        /// </summary>
        private void RemoveAxisParamsControls(GraphParamsControl paramsControl)
        {
            if (paramsControl != null)
            {
                paramsControl.ClearControls();
                this.Controls.Remove(paramsControl);
                paramsControl.Dispose();
            }
        }

        /// <summary>
        /// Adds controls to the display control that represent the user settable values for the graph display.
        /// </summary>
        /// <param name="controls">Parent collection of controls.</param>
        /// <param name="result">The result or secondary result view containing the values to draw</param>
        /// <param name="uiModel">Control locations and enable status</param>
        /// <param name="axisLabel">For secondary result only.</param>
        /// <returns>Primary GraphParamsControl</returns>
        private static GraphParamsControl AddAxisParamsControls(Control.ControlCollection controls, ResultBase result, ResultControlsUiModel uiModel, String axisLabel)
        {
            // Returns null when there is nothing to show, so every caller null-checks the returned
            // panel.
            if (result == null || uiModel == null || uiModel.ControlList.Count == 0)
                return null;
            
            var paramsControl = new GraphParamsControl { Dock = DockStyle.Bottom };
            paramsControl.Connect(result, uiModel, axisLabel);
            controls.Add(paramsControl);
            return paramsControl;
        }

        /// <summary>
        /// Builds the right-hand panel for the new secondary result. The left panel is relabelled
        /// only when the secondary model actually has controls, so a lone primary panel stays
        /// unlabelled. The data handler is attached last and detached in OnSecondaryResultDisposing
        /// or Disconnect.
        /// </summary>
        protected virtual void OnSecondaryResultCreated()
        {
            SecondaryResultControlsUiModel = ResultControlsUiModel.CreateModel(Result.SecondaryResult);
            _panelGraphParamsRight = AddAxisParamsControls(this.Controls, Result.SecondaryResult, SecondaryResultControlsUiModel, UserModelResources.RightLabel);
            if (_panelGraphParamsLeft != null && SecondaryResultControlsUiModel.ControlList.Count > 0)
            {
                _panelGraphParamsLeft.SetLabel(UserModelResources.LeftLabel);
            }
            Result.SecondaryResult.DataValueChanged += _result_DataValueChanged;
        }
        #endregion Setting GraphLabel management methods

        /// <summary>
        /// Panels recompute their more-controls button after each resize, since the space they have
        /// changes.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateMoreControlsButton();
        }

        #region Private Event Handlers

        private void OnShowProperties(object sender, EventArgs<string> e)
        {
            ShowResultPropertiesDialog(e.Arg);
        }

        /// <summary>
        /// Saves with the file name, type and size from the event arguments, wrapped in DoInvoke
        /// and showing a waiting cursor for the duration.
        /// </summary>
        private void OnSaveImage(object sender, SaveFileEventArgs e)
        {
            InvokeServices.DoInvoke(() =>
            {
                using (new WaitingCursor())
                    Save(e.FileName, e.ImageType, e.Width, e.Height);
            });
        }

        /// <summary>
        /// The report must be run before SaveReport writes it; the export filter comes from the
        /// requested format, and the update behaviour comes from the report's own state.
        /// </summary>
        private void ResultOnOnSaveReport(object sender, SaveReportEventArgs args)
        {
            InvokeServices.DoInvoke(() =>
            {
                using (new WaitingCursor())
                using (var report = CreateMiniReport())
                {
                    report.Run();

                    // Save report to the specified file.
                    report.SaveReport(args.FileName, Report.GetExportFileFilter(args.ExportFormat, false), report.ReportInfoState.UpdateReportBehavior.Value);
                }
            });
        }

        private void OnCopyToClipboard(object sender, System.EventArgs e)
        {
            CopyToClipboard();
        }

        /// <summary>
        /// Base shows nothing; activeTab comes from the properties event's argument.
        /// </summary>
        public virtual void ShowResultPropertiesDialog(string activeTab)
        { }

        /// <summary>
        /// Takes the wider of the two panels' needs, for example left 420 and right 510 gives 510,
        /// or 0 with no panels.
        /// </summary>
        public virtual int CalcMinWidthToFitControls()
        {
            int width = 0;
            if (_panelGraphParamsLeft != null)
                width = _panelGraphParamsLeft.CalcMinWidthToFitControls();

            if (_panelGraphParamsRight != null)
                width = Math.Max(width, _panelGraphParamsRight.CalcMinWidthToFitControls());

            return width;
        }


        /// <summary>
        /// Sums the panel heights because both dock at the bottom and stack, for example 60 + 60 =
        /// 120; GetFrameRect subtracts this from the client height.
        /// </summary>
        public virtual int CalcMinHeightToFitControls()
        {
            int height = 0;
            if (_panelGraphParamsLeft != null)
                height += _panelGraphParamsLeft.Height;

            if (_panelGraphParamsRight != null)
            {
                height += _panelGraphParamsRight.Height;
            }

            return height;
        }
        #endregion Private Event Handlers

        #region Image source for reports, copy, and copy-to-file.

        /// <summary>
        /// Records an EMF+ dual metafile into memory, using this control's screen DC as the
        /// reference device. The device context is released only after the metafile and its
        /// Graphics are disposed, which ends the recording. The stream is then rewound and its
        /// buffer returned; CreateMiniReport registers it as the report image.
        /// </summary>
        public byte[] ReportImageData()
        {
            SavingImage = true;
            using (var ms = new MemoryStream())
            using (Graphics g = this.CreateGraphics())
            {
                Rectangle frame = GetReportFrameRect(g);
                IntPtr hdc = g.GetHdc();
                using (var m = new Metafile(ms, hdc, frame, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                {
                    using (Graphics gm = Graphics.FromImage(m))
                    {
                        DrawImage(frame, gm, false);
                    }
                }
                g.ReleaseHdc(hdc);
                ms.Flush();
                ms.Position = 0;
                SavingImage = false;
                return ms.GetBuffer();
            }
        }

        /// <summary>
        /// Report graph width and height are multiplied by the screen's dots per inch, so they are
        /// treated as inches; for example 6.5 × 96 gives 624 pixels.
        /// </summary>
        protected virtual Rectangle GetReportFrameRect(Graphics g)
        {
            var reportInfo = OmManager.Instance.Statebase.Report.ReportInfo;
            int width = (int)(reportInfo.GraphWidth.Value * g.DpiX);
            int height = (int)(reportInfo.GraphHeight.Value * g.DpiY);
            Rectangle frame = new Rectangle(0, 0, width, height);
            return frame;
        }

        /// <summary>
        /// Raised by Save, CopyToClipboard and ReportImageData while they draw; the base only
        /// stores it, so overrides can check it inside DrawImage.
        /// </summary>
        internal virtual bool SavingImage { get; set; }

        /// <summary>
        /// Base draws nothing; derived displays render into frame on g, with thumbnail true only
        /// when called from DrawThumbnail.
        /// </summary>
        internal virtual void DrawImage(Rectangle frame, Graphics g, bool thumbnail)
        {
        }

        /// <summary>
        /// Provides baseline mechanism for generating a file of one of the supported types.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            try
            {
                SavingImage = true;
                // Both sizes must be positive to be used as given; otherwise the frame falls back
                // to the client area with the default minimums.
                var frame = GetFrameRect(width, height);
                switch (type)
                {
                    // Raster formats draw into a bitmap of the frame's size and save it in the
                    // format Utility.GetImageFormat maps the type to.
                    case GraphImageType.PNG:
                    case GraphImageType.BMP:
                    case GraphImageType.Preview:
                        using (Bitmap bmp = new Bitmap(frame.Width, frame.Height))
                        {
                            using (Graphics g = Graphics.FromImage(bmp))
                            {
                                DrawImage(frame, g, false);
                                bmp.Save(filename, Utility.GetImageFormat(type));
                            }
                        }
                        break;
                    // Records a metafile straight into the file, referencing this control's device
                    // context, which is released after the metafile is closed.
                    case GraphImageType.EMF: // high-quality vector scaleable 
                        using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                        using (Graphics g = CreateGraphics())
                        {
                            var hdc = g.GetHdc();
                            using (var m = new Metafile(stream, hdc, frame, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                            using (var gm = Graphics.FromImage(m))
                            {
                                DrawImage(frame, gm, false);
                                stream.Flush();
                            }
                            g.ReleaseHdc(hdc);
                        }
                        break;
                    // The PDF path rasterizes the graph first and wraps the bitmap in a GraphsSub
                    // report, which is run before its document is exported.
                    case GraphImageType.PDF:
                        using (var bmp = new Bitmap(frame.Width, frame.Height))
                        {
                            using (Graphics g = Graphics.FromImage(bmp))
                            {
                                DrawImage(frame, g, false);
                                using (ActiveReport report = new Reports.Templates.GraphsSub(bmp))
                                {
                                    report.Run();
                                    using (PdfExport pdf = new PdfExport())
                                    {
                                        // Metafiles are converted to PNG and the highest image
                                        // quality is requested for the exported PDF.
                                        pdf.ConvertMetaToPng = true;
                                        pdf.ImageQuality = ImageQuality.Highest;
                                        pdf.Export(report.Document, filename);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // An unknown type is not an IOException, so it propagates as is; finally
                        // still lowers SavingImage.
                        throw new ArgumentException("Invalid file type");
                }
            }
            catch (IOException)
            {
                // Only I/O failures are turned into the application's file-save error; other
                // exceptions pass through unchanged.
                throw new APException(ResourceService.GetString(APError.FileSaveError), APError.FileSaveError);
            }
            finally
            {
                SavingImage = false;
            }
        }

        /// <summary>
        /// Provides baseline mechanism for returning the current view as a bitmap.
        /// </summary>
        public void CopyToClipboard()
        {
            try
            {
                SavingImage = true;
                var frame = GetFrameRect();
                using (Bitmap bmp = new Bitmap(frame.Width, frame.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        DrawImage(frame, g, false);
                        var dataObject = new DataObject();
                        dataObject.SetData(DataFormats.Bitmap, true, bmp);
                        Clipboard.SetDataObject(dataObject, true);
                    }
                }
            }
            finally
            {
                SavingImage = false;
            }
        }
        #endregion Image source for reports, copy, and copy-to-file.

        #region Context Menu handling

        /// <summary>
        /// Activates a context menu for the current display. Returns false when the project is locked.
        /// </summary>
        public virtual bool ActivateContextMenu(Point position)
        {
            // The base check is only whether the project is locked; the position is unused here.
            return !OmManager.Instance.Statebase.ProjectLocked.Value;
        }

        public virtual void EditAnnotation_Activate(Point location)
        {
        }
        #endregion Context Menu handling

        /// <summary>
        /// Open dialogs are closed before the dock state changes; the base ignores both flags.
        /// </summary>
        public virtual void PreDock(bool dock, bool isMonitor)
        {
            CloseDialogs();
        }

        /// <summary>
        /// Either panel may be absent, so each is checked before it is updated.
        /// </summary>
        internal void UpdateMoreControlsButton()
        {
            if(_panelGraphParamsLeft!=null)
                _panelGraphParamsLeft.UpdateMoreControlsButton();
            if(_panelGraphParamsRight!=null)
                _panelGraphParamsRight.UpdateMoreControlsButton();
        }

        public Size UndockedMinimumSize
        {
            get { return _undockedMinimumSize; }
            set { _undockedMinimumSize = value; }
        }

        #region Image Sizing Support
        /// <summary>
        /// Returns 0 in the designer, where no preference store is used; otherwise it returns the
        /// value stored under this display's item name and the given key.
        /// </summary>
        private int GetWindowPreference(string prefName)
        {
            if (DesignMode)
                return 0;
            int prefVal;
            SystemPreferences.Instance.GetNamedItemPreferenceInt(_windowPrefName, prefName, out prefVal);
            return prefVal;
        }

        /// <summary>
        /// Skipped in the designer; otherwise the value is stored as a user-window preference under
        /// this display's item name.
        /// </summary>
        private void SetWindowPreference(string prefName, int prefVal)
        {
            if(!DesignMode)
                SystemPreferences.Instance.StoreNamedItemPreferenceInt(_windowPrefName, prefName, prefVal, PreferencesType.UserWindow);
        }

        /// <summary>
        /// Width of the dockable window if not maximized.
        /// </summary>
        public int UndockedWidth
        {
            get { return GetWindowPreference("WindowSizeX"); }
            set { SetWindowPreference("WindowSizeX", value); }
        }

        /// <summary>
        /// Height of the dockable window if not maximized.
        /// </summary>
        public int UndockedHeight
        {
            get { return GetWindowPreference("WindowSizeY"); }
            set { SetWindowPreference("WindowSizeY", value); }
        }

        /// <summary>
        /// Horizontal window location (upper left).
        /// </summary>
        public int UndockedLeft
        {
            get { return GetWindowPreference("WindowLocationX"); }
            set { SetWindowPreference("WindowLocationX", value); }
        }

        /// <summary>
        /// Vertical window location (upper left).
        /// </summary>
        public int UndockedTop
        {
            get { return GetWindowPreference("WindowLocationY"); }
            set { SetWindowPreference("WindowLocationY", value); }
        }
        #endregion


        /// <summary>
        /// Set only by Connect and cleared by Disconnect.
        /// </summary>
        internal ResultBase Result { get; private set; }
        public PrimaryResultUiModel ResultModel { get; private set; }

        protected ResultControlsUiModel ResultControlsUiModel { get; private set; }
        protected ResultControlsUiModel SecondaryResultControlsUiModel { get; private set; }

        /// <summary>
        /// Base reports no zoom, and its setter ignores the value.
        /// </summary>
        public virtual bool IsZoomActive { get { return false; } set { } }

        /// <summary>
        /// Annotations are off for monitor results and whenever the project is locked; Result must
        /// be connected.
        /// </summary>
        public virtual bool AnnotationsVisible =>
            !Result.IsMonitor && !OmManager.Instance.Statebase.ProjectLocked.Value;

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes the name, which lives
        /// on the result, into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ResultName
        {
            get { return Result.NameSetting.Value; }
            set
            {
                Result.NameSetting.Value = value;
            }
        }

        public string ToolTip => Result.ToolTip;

        protected virtual void RemoveGraph()
        {
        }

        #region Limit Dialog Support

        public virtual void ShowLimitsDialog()
        {
        }

        public virtual void ShowDrawLimitToolbox()
        {
        }

        #endregion Limit Dialog Support

        #region Report Generation

        /// <summary>
        /// Builds a report with one signal-path section holding one measurement section. In
        /// Sequence mode the signal-path label is the mode's resource string and the name comes
        /// from the parent collection. Only values still empty fall back to the measurement or,
        /// without one, to the current context record and the result's own name. The caller owns
        /// and disposes the returned report.
        /// </summary>
        private GraphReport CreateMiniReport()
        {
            var report = new GraphReport(InstanceMgr.AutomationApplicationObject, Result);

            string signalpath = null;
            string measurementName = null;
            if (InstanceMgr.AutomationApplicationObject.OperatingMode == TelviRixOperatingMode.Sequence)
            {
                signalpath = ResourceService.GetString(TelviRixOperatingMode.Sequence);
                if (Result.ParentCollection != null)
                    measurementName = Result.ParentCollection.Name;
            }
            object context;
            MeasurementContextKind measurementContext;
            if (Result.Measurement != null)
            {
                if (string.IsNullOrEmpty(signalpath))
                    signalpath = Result.Measurement.SignalPathName;
                if (string.IsNullOrEmpty(measurementName))
                    measurementName = Result.Measurement.Name;
                context = Result.Measurement.ContextRecord.SignalPath;
                measurementContext = Result.Measurement.ContextRecord;
            }
            else
            {
                if (string.IsNullOrEmpty(signalpath))
                    signalpath = OmManager.Instance.Statebase.CurrentContextRecord.Value.SignalPath.Name.Value;
                if (string.IsNullOrEmpty(measurementName))
                    measurementName = Result.Name;
                context = null;
                measurementContext = null;
            }

            var report1 = new SignalPathReportSection(signalpath)
                          { Tag = context };
            var signalPathSection = report1;
            var measurementSection = signalPathSection.AddMeasurementSection(signalpath, measurementName, null, 0);

            // Data-set rows are added only when the result has a measurement, which sets
            // measurementContext, and a parent collection.
            if (measurementContext != null && Result.ParentCollection != null)
            {
                for (int i = 0; i < Result.ParentCollection.DataSetCount; i++)
                {
                    String dataName = Result.ParentCollection.GetDataSetName(i);
                    bool dataSetVisible = true;
                    // Visibility is asked of the measurement with DataIndex + 1; without a
                    // measurement every data set counts as visible.
                    if (Result.Measurement != null)
                    {
                        var ds = Result.ParentCollection.DataSets[i];
                        dataSetVisible = Result.Measurement.GetDataVisible(ds.DataType.ToSourceDataType(), ds.DataIndex + 1);
                    }
                    // The non-short-circuit & means HasDataSet is called even when the set is
                    // hidden; both must be true for a row.
                    if (Result.HasDataSet(dataName) & dataSetVisible)
                    {
                        var ds = Result.ParentCollection.GetDataSet(i);
                        var timestamp = Result.ParentCollection.GetTimestamp(ds);
                        var noteBuilder = new StringBuilder();
                        // DateTime.MinValue means no timestamp, so the note is then just the
                        // data-set notes; otherwise it starts with the general date-time and a
                        // comma.
                        if (!timestamp.Equals(DateTime.MinValue))
                        {
                            noteBuilder.AppendFormat("{0:G}, ", timestamp);
                        }
                        noteBuilder.Append(Result.ParentCollection.GetDataSetNotes(ds));
                        // Labels count up from Data01 by collection index, so index 2 gets Data01
                        // + 2 even if earlier sets were skipped.
                        measurementSection.AddSetting(ReportLabel.Data01 + i, dataName, noteBuilder.ToString(), null);
                    }
                }
            }

            MeasurementReportHelper.SerializeMeasurementResult(Result, null, measurementSection);

            // Renders the graph as EMF through ReportImageData and registers it under "APrId"
            // followed by the result's ID.
            ReportPackage.Instance.AddImageData(string.Format("APrId{0}", Result.ResultID), ReportImageData(), ImageFormat.Emf.ToString());

            report.Sections.AddSection(signalPathSection);
            return report;
        }


        /// <summary>
        /// The report is shown with this control as owner and disposed when Show returns.
        /// </summary>
        public void PrintMiniReport()
        {
            using (var report = CreateMiniReport())
                report.Show(this);
        }
        #endregion Report Generation

        public virtual void CloseDialogs()
        {
        }

        public virtual void UndoPanZoom()
        {
        }

        /// <summary>
        /// Explicit sizes win only if both are positive. Otherwise the width is at least 800, and
        /// the height is the client height minus the panel heights, but at least 600. For example,
        /// a 900 x 700 client with 100 pixels of panels gives 900 x 600.
        /// </summary>
        protected virtual Rectangle GetFrameRect(int width = 0, int height = 0)
        {
            if (width > 0 && height > 0)
                return new Rectangle(0, 0, width, height);

            width = Math.Max(ClientRectangle.Width, DefaultWidth);
            int fitHeight = ClientRectangle.Height - CalcMinHeightToFitControls();
            height = Math.Max(fitHeight, DefaultHeight);

            return new Rectangle(0, 0, width, height);
        }


        /// <summary>
        /// An empty list is returned when there is no result or it is not a source; b is passed
        /// through unchanged.
        /// </summary>
        public IEnumerable<ResultBase> GetDerivedResults(bool b)
        {
            if (Result != null && Result.IsSource)
                return Result.GetDerivedResults(b);

            return new List<ResultBase>();
        }

        /// <summary>
        /// Unlike ResultsChanged, this checks for null: handlers added while no result is connected
        /// are silently dropped, not queued.
        /// </summary>
        public event System.EventHandler NameChanged
        {
            add
            {
                if(Result!=null)
                    Result.NameChanged += value;
            }
            remove
            {
                if(Result!=null)
                    Result.NameChanged -= value;
            }
        }

        public virtual void CopySelection()
        {
        }

        /// <summary>
        /// Applies to whichever panels exist; hiding them does not change
        /// CalcMinHeightToFitControls, which still counts their heights.
        /// </summary>
        public void SetParametersVisible(bool visible)
        {
            if (_panelGraphParamsLeft != null)
                _panelGraphParamsLeft.Visible = visible;
            if (_panelGraphParamsRight != null)
                _panelGraphParamsRight.Visible = visible;
        }

        /// <summary>
        /// CloseDialogs runs before Disconnect, so it still sees the connected Result and panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components!=null)
                    components.Dispose();

                CloseDialogs();
                Disconnect();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer setup: toolTip1 belongs to components and is disposed with it, and autoscaling
        /// is by font relative to 7 x 15 units.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // DisplayControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DisplayControl";
            this.Size = new Size(808, 485);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
