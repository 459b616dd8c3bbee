/*
 * Forms the shared base for metadata monitor controls, which watch four state variables from the
 * OmManager statebase and pass their changes on to derived classes and to a status strip. Changes
 * to the metadata or to the enabled flag end in OnDigitalMetadataChanged, which receives the
 * current reading, or null while the monitors are disabled. Changes to the status info refill the
 * hidden labels that the protected constructor adds after the designer label, then send the
 * metadata again. Dispose removes the subscriptions the constructor made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.Common.Controls;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Provides a base implementation for the metadata monitors.
    /// </summary>
    internal class MetadataMonitorBase : FloatableSignalMeterControl
    {
        /// <summary>
        /// These two fields fill strip positions 1 and 2, in this order, and the single extra field
        /// follows at position 3, so the order of these arrays decides where each label appears.
        /// </summary>
        readonly StatusBarField[] statusInfoFields = new[] { StatusBarField.Armed, StatusBarField.Crest };
        readonly StatusBarField[] extraStatusInfoFields = { StatusBarField.Quantity };

        private ICustomKind_ReadOnly<DigitalMetaDataReading> _metadata;
        private ICustomKind_ReadOnly<StatusBarInfoCollection> _statusBarInfo;
        private ICustomKind_ReadOnly<StatusBarInfoCollection> _extraStatusBarInfo;
        private IBoolKind_ReadOnly _enabled;

        /// <summary>
        /// Shared by every instance and built once, from the error provider's icon, on the first
        /// status bar update.
        /// </summary>
        static Image errorImage;

        /// <summary>
        /// Initializes a new object of this type.
        /// </summary>
        public MetadataMonitorBase()
        {
            // This constructor only builds the designer components. It inserts no field labels and
            // subscribes to nothing.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new object of this type.
        /// </summary>
        protected MetadataMonitorBase(string sigMonName, string windowPrefName)
            : base(sigMonName, windowPrefName)
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Adds one label per field, three here. Each is inserted at position 1, after the
            // designer label at 0, so the strip ends with four items and LoadStatusFields can
            // address positions 1 to 3. The labels start hidden until matching info arrives.
            for (int i = 0; i < statusInfoFields.Length + extraStatusInfoFields.Length; i++)
            {
                var statusLabel = new ToolStripStatusLabel
                {
                    Visible = false,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // Remove the padding introduced by default.
                statusLabel.Margin = new Padding(0, statusLabel.Margin.Top, 3, statusLabel.Margin.Bottom);
                statusStrip1.Items.Insert(1, statusLabel);
            }

            // Subscribes only while InstanceMgr reports running. Otherwise the four fields stay
            // null, which is why Dispose checks each one for null.
            if (InstanceMgr.IsRunning)
            {
                _metadata = OmManager.Instance.Statebase.DigitalMetadata;
                _metadata.ValueChanged += DigitalMetadata_ValueChanged;
                _statusBarInfo = OmManager.Instance.Statebase.StatusBarInfo;
                _statusBarInfo.ValueChanged += StatusBarInfo_ValueChanged;
                // Uses the same handler as StatusBarInfo, so a change to either collection
                // refreshes all three fields.
                _extraStatusBarInfo = OmManager.Instance.Statebase.ExtraStatusInfo;
                _extraStatusBarInfo.ValueChanged += StatusBarInfo_ValueChanged;
                _enabled = OmManager.Instance.Statebase.SignalMonitorsEnabled;
                _enabled.ValueChanged += SignalMonitorsEnabled_ValueChanged;
            }
        }

        /// <summary>
        /// Overrides the <see cref="UserControl.OnLoad"/> method.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ResizeColumns();
        }

        private void DigitalMetadata_ValueChanged(object sender, EventArgs e)
        {
            // Passes null instead of the stored reading while the monitors are disabled, so
            // derived classes never get a reading in that state.
            OnDigitalMetadataChanged(
                OmManager.Instance.Statebase.SignalMonitorsEnabled.Value
                ? OmManager.Instance.Statebase.DigitalMetadata.Value
                : null);
        }

        /// <summary>
        /// Gets called when the digital metadata has changed.
        /// </summary>
        /// <remarks>
        /// The <see cref="OnDigitalMetadataChanged"/> method gets called with a <c>null</c> parameter when the signal
        /// monitors are disabled.
        /// </remarks>
        /// <param name="reading">
        /// The <see cref="DigitalMetaDataReading"/> object, or <c>null</c> if the signal monitors are disabled.
        /// </param>
        protected virtual void OnDigitalMetadataChanged(DigitalMetaDataReading reading) { }

        private void StatusBarInfo_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatusBar();
        }

        private void UpdateStatusBar()
        {
            if (errorImage == null)
            {
                errorImage = errorProvider1.Icon.ToBitmap();
            }

            // LoadStatusFields increments the index before each use, so the first field lands at
            // position 1. Because the index is passed by ref, the second call carries on the count
            // and places Quantity at position 3.
            int index = 0;
            StatusBarInfoCollection statusInfo = OmManager.Instance.Statebase.StatusBarInfo.Value;
            LoadStatusFields(ref index, statusInfoFields, statusInfo, errorImage);
            StatusBarInfoCollection extraStatusInfo = OmManager.Instance.Statebase.ExtraStatusInfo.Value;
            LoadStatusFields(ref index, extraStatusInfoFields, extraStatusInfo, errorImage);

            // Derived monitors are told about the metadata again after each status bar update, so
            // their display stays in step with the fields (null while the monitors are disabled).
            OnDigitalMetadataChanged(
                OmManager.Instance.Statebase.SignalMonitorsEnabled.Value
                ? OmManager.Instance.Statebase.DigitalMetadata.Value
                : null);
        }

        /// <summary>
        /// Calculates the combined width of visible items in a tool strip.
        /// </summary>
        /// <param name="statusStrip">The tool strip containing the items of interest.</param>
        /// <returns>The combined width of the visible items, in pixels.</returns>
        protected static int CalcVisibleStatusItemsWidth(ToolStrip statusStrip)
        {
            // For example, visible items 100 and 40 pixels wide plus one hidden label give 140,
            // since hidden items are skipped.
            int sum = 0;
            foreach (ToolStripItem item in statusStrip.Items)
            {
                if (item.Visible)
                {
                    sum += item.Width;
                }
            }
            return sum;
        }

        /// <summary>
        /// Walks the fields in array order and writes each one's info to the next strip position,
        /// showing or hiding the label to match.
        /// </summary>
        private void LoadStatusFields(
            ref int index,
            IEnumerable<StatusBarField> fields,
            StatusBarInfoCollection statusInfo,
            Image errorIcon)
        {
            foreach (var statusField in fields)
            {
                ++index;
                // When the collection has no item for this field, the label is hidden and its
                // previous text and image are left as they were.
                var item = statusInfo[statusField];
                if (item != null)
                {
                    statusStrip1.Items[index].SetStatusLabel(item, errorIcon);
                }
                statusStrip1.Items[index].Visible = item != null;
            }
        }

        private void SignalMonitorsEnabled_ValueChanged(object sender, EventArgs e)
        {
            // The derived hook runs before the metadata call, so it sees the new enabled state
            // before the reading, or the null, arrives.
            OnSignalMonitorsEnabledChanged();
            OnDigitalMetadataChanged(
                OmManager.Instance.Statebase.SignalMonitorsEnabled.Value
                ? OmManager.Instance.Statebase.DigitalMetadata.Value
                : null);
        }

        protected virtual void OnSignalMonitorsEnabledChanged() { }

        /// <summary>
        /// Unsubscribes from the state changes and releases the resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The statebase variables hold delegates to this control's handlers, so they are
            // detached here to stop events reaching a disposed control.
            if (disposing)
            {
                if (_metadata != null)
                {
                    _metadata.ValueChanged -= DigitalMetadata_ValueChanged;
                    _metadata = null;
                }
                if (_statusBarInfo != null)
                {
                    _statusBarInfo.ValueChanged -= StatusBarInfo_ValueChanged;
                    _statusBarInfo = null;
                }
                if (_extraStatusBarInfo != null)
                {
                    _extraStatusBarInfo.ValueChanged -= StatusBarInfo_ValueChanged;
                    _extraStatusBarInfo = null;
                }
                if (_enabled != null)
                {
                    _enabled.ValueChanged -= SignalMonitorsEnabled_ValueChanged;
                    _enabled = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Filled in by InitializeComponent. The status strip starts with the single designer label
        /// at position 0, which the field updates never overwrite.
        /// </summary>
        private IContainer components;
        private ErrorProvider errorProvider1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        protected StatusStrip statusStrip1;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(MetadataMonitorBase));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // statusStrip1
            // 
            this.helpContextProvider1.SetContextId(this.statusStrip1, 0U);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Tag = "";
            // 
            // MetadataMonitorBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, 0U);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MetadataMonitorBase";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
