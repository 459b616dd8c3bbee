/*
 * Signal monitor model for the digital serial reference clock. It exposes the clock output flag
 * and rate through two settings that wrap the state kinds passed in. The base class is created
 * with the monitor's resource name and the SignalMonitors preferences type, and Guids yields this
 * monitor's single identifier.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class DigitalSerialMonitorModel : SignalMonitorModelBase, IDigitalSerialMonitor, ISignalMonitorWindow
    {
        private const string MonitorGuid = "{A0C46AC0-04A2-4F08-85FF-532C357D6498}";
        public BoolSetting EnabledSetting { get; private set; }
        public DoubleSetting RateSetting { get; private set; }

        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        internal DigitalSerialMonitorModel(IBoolKind_ReadWrite enabled, IDoubleKind_ReadWrite rate, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            :base(UserModelResources.SignalMonitor_Dsio, PreferencesType.SignalMonitors)
        {
            EnabledSetting = new BoolSetting(enabled);
            // Besides the rate kind, the rate setting also receives the unit reference values.
            RateSetting = new DoubleSetting(rate, unitRefs, null);
        }

        public bool RefClockOutputEnabled
        {
            get { return EnabledSetting.Value; }
            set { EnabledSetting.Value = value; }
        }

        public double RefClockRate
        {
            get { return RateSetting.Value; }
            set { RateSetting.Value = value; }
        }

        /// <summary>
        /// Both settings are disposed and cleared before base disposal, whatever the value of
        /// disposing; afterwards the two properties throw NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            EnabledSetting.Dispose();
            EnabledSetting = null;
            RateSetting.Dispose();
            RateSetting = null;

            base.Dispose(disposing);
        }
    }
}
