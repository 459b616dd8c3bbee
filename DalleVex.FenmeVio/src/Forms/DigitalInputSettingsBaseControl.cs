/*
 * Shows a warning icon next to a fixed-sample-rate control when the live capture status says the
 * measured input rate is out of range of the fixed rate and that fixed-rate setting is active. A
 * derived control calls Connect with its control and setting. Connect subscribes to the setting's
 * ActiveChanged and to the shared real-time status ValueChanged, and both events recompute the
 * warning. Disconnect, also run from Dispose, removes both handlers and clears the references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using Facade = DalleVex.FenmeVio.State.Facade;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;

namespace DalleVex.FenmeVio.Forms
{
    internal class DigitalInputSettingsBaseControl : UserControl
    {
        /// <summary>
        /// Status source from the OmManager singleton, kept so its handler can be removed later.
        /// </summary>
        private ICustomKind_ReadOnly<RealTimeStatusInfo> _realTimeStatusInfo;
        private Control _fixedRateControl;
        private ISetting _fixedRateSetting;
        private IContainer components;
        private ErrorProvider errorProvider1;

        public DigitalInputSettingsBaseControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Evaluates the warning at once, so the icon matches the current state before any event
        /// fires.
        /// </summary>
        protected void Connect(Control fixedRateControl, ISetting fixedRateSetting)
        {
            _fixedRateControl = fixedRateControl;
            _fixedRateSetting = fixedRateSetting;
            _fixedRateSetting.ActiveChanged += this.FixedRateSettingOnActiveChanged;

            this.errorProvider1.Icon = StaticResources.Warning;
            this.errorProvider1.SetIconAlignment(fixedRateControl, ErrorIconAlignment.MiddleRight);

            _realTimeStatusInfo = Facade.OmManager.Instance.Statebase.RealTimeStatus;
            _realTimeStatusInfo.ValueChanged += this.RealTimeStatusOnValueChanged;
            this.UpdateSampleRateWarning();
        }

        /// <summary>
        /// The null checks make this do nothing when Connect never ran or Disconnect already ran;
        /// _fixedRateControl is left as is.
        /// </summary>
        protected void Disconnect()
        {
            if (_fixedRateSetting != null)
            {
                _fixedRateSetting.ActiveChanged -= this.FixedRateSettingOnActiveChanged;
                _fixedRateSetting = null;
            }
            if (_realTimeStatusInfo != null)
            {
                _realTimeStatusInfo.ValueChanged -= this.RealTimeStatusOnValueChanged;
                _realTimeStatusInfo = null;
            }
        }

        private void FixedRateSettingOnActiveChanged(object sender, EventArgs eventArgs)
        {
            this.UpdateSampleRateWarning();
        }

        private void RealTimeStatusOnValueChanged(object sender, EventArgs eventArgs)
        {
            this.UpdateSampleRateWarning();
        }

        private void UpdateSampleRateWarning()
        {
            var realTimeStatusInfo = _realTimeStatusInfo.Value;
            var i = 0;
            // Picks the last input domain that is DIGITAL; i stays 0 when none is, or when no
            // status is available yet.
            for (var index = 0; realTimeStatusInfo != null && index < realTimeStatusInfo.InputDomains.Length; index++)
            {
                var domain = realTimeStatusInfo.InputDomains[index];
                if (domain == InputDomain.Digital)
                {
                    i = index;
                }
            }

            // An empty message makes SetError clear the icon. The message shows the fixed rate at
            // index i in hertz: for domains [Analog, Digital, Digital], i is 2, so
            // FixedInputRates[2] is shown.
            var warning = realTimeStatusInfo != null
                          && realTimeStatusInfo.MeasuredInputRateOutOfRangeFromFixedRate
                          && _fixedRateSetting.Active
                              ? ResourceService.GetString(ResourceString.RealTimeStatus_CaptureDevicesMismatchSampleRates,
                                  UnitServices.GetString(ReferencedValues.Empty, realTimeStatusInfo.FixedInputRates[i], Unit.Hertz, Unit.Hertz))
                              : string.Empty;

            this.errorProvider1.SetError(_fixedRateControl, warning);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are removed first, so later status or setting events no longer reach
                // this disposed control.
                this.Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The error provider is created with components as its container, so disposing components
        /// also releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DigitalInputSettingsBaseControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DigitalInputSettingsBaseControl";
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
