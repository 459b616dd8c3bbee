/*
 * Exposes the Bluetooth part of a signal path setup as an API object and writes the connected
 * device and its link status into report sections. Most members read or write a statevar in the
 * SignalPathSetupContext passed in at construction, usually through InvokeServices.DoInvoke. The
 * events are forwarded straight to those statevars' ValueChanged events, so subscribers attach to
 * the state itself. Both report methods share the device serialization, which reads global
 * Bluetooth state from OmManager rather than from the context. Dispose releases the
 * connect-settings object this class created and sets the property to null.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class BluetoothSignalPathSettings : MarshalByRefObject, IBluetoothSignalPathSettings
    {
        /// <summary>
        /// Shared setup state; the profile, validity and sequence members all read from or write to
        /// it.
        /// </summary>
        private readonly SignalPathSetupContext _setupContext;

        public BluetoothConnectDeviceSettings ConnectSettings { get; private set; }

        internal BluetoothSignalPathSettings(SignalPathSetupContext setupContext)
        {
            _setupContext = setupContext;
            // Built from the context's auto-connect settings and owned by this object, which
            // disposes it in Dispose.
            ConnectSettings = new BluetoothConnectDeviceSettings(setupContext.AutoConnectSettings);
        }

        /// <summary>
        /// Static because it uses only global Bluetooth state, not this instance's context. With no
        /// connected device, name and address fall back to the localized Unknown string, and the
        /// description is written only when the notes are neither null nor empty.
        /// </summary>
        private static void SerializeDeviceSettings(ReportSection section)
        {
            BluetoothKind kindBT = OmManager.Instance.Statebase.Bluetooth;
            BTDeviceInfo selected = kindBT.ConnectedDevice.Value;
            section.AddSetting(ReportLabel.DeviceName, selected != null ? selected.FriendlyName : ResourceService.ToResourceString(ResourceString.Unknown));
            section.AddSetting(ReportLabel.BdAddr, selected != null ? selected.Addr.ToString() : ResourceService.ToResourceString(ResourceString.Unknown));

            if (selected != null && !string.IsNullOrEmpty(selected.Notes))
                section.AddSetting(ReportLabel.Description, selected.Notes);

            // Null links are skipped. Each other link writes a header setting named by its
            // ToString, then every status field it reports, in the order Enum.GetValues returns
            // them.
            foreach (var connectedLink in kindBT.ConnectedState.Value)
            {
                if (connectedLink != null)
                {
                    string linkName = connectedLink.ToString();
                    section.AddSetting(linkName, linkName, UserModelResources.ConnectedToHw);

                    foreach (BluetoothLinkStatusField field in Enum.GetValues(typeof (BluetoothLinkStatusField)))
                    {
                        if (connectedLink.HasStatusValue(field))
                        {
                            // These fields are expressed in milliseconds and seconds in the interface.  Query for a more human legible value.
                            if (field == BluetoothLinkStatusField.LongestTransmitLatency || field == BluetoothLinkStatusField.AverageTransmitLatency)
                            {
                                // The raw value is cast to double and taken as seconds.
                                // UnitServices formats it with seconds as both source and display
                                // unit and no referenced values.
                                double sec = (double) connectedLink[field];
                                string value = UnitServices.GetString(Core.ReferencedValues.Empty, sec, Unit.Seconds, Unit.Seconds);
                                section.AddSetting(field, value);
                            }
                            else
                            {
                                // All other fields use the link's own formatted value.
                                section.AddSetting(field, connectedLink.GetStatusValue(field));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The device block comes first, then the active profile's name looked up from resources.
        /// </summary>
        internal void SerializeOutputReportSettings(ReportSection section)
        {
            SerializeDeviceSettings(section);
            section.AddSetting(ReportLabel.OutputBluetoothProfile, ResourceService.GetString(_setupContext.BluetoothProfile.Value));
        }

        internal void SerializeInputReportSettings(ReportSection section)
        {
            SerializeDeviceSettings(section);
            section.AddSetting(ReportLabel.OutputBluetoothProfile, ResourceService.GetString(_setupContext.BluetoothProfile.Value));
        }

        #region IBluetoothSignalPathSettings Members

        public BluetoothAudioProfile AudioProfile
        {
            get
            {
                // The stored profile is converted to the public BluetoothAudioProfile inside
                // DoInvoke.
                return InvokeServices.DoInvoke(() => _setupContext.BluetoothProfile.Value.ToAudioProfile());
            }
        }

        public event EventHandler ProfileChanged
        {
            // Handlers attach directly to the statevar, so they fire on any change to the profile
            // value, whatever made it, until they are removed.
            add { _setupContext.BluetoothProfile.ValueChanged += value; }
            remove { _setupContext.BluetoothProfile.ValueChanged -= value; }
        }

        public bool IsInputProfileValid
        {
            get
            {
                // Valid only when no flag is set; any set flag makes this false.
                return InvokeServices.DoInvoke(() => InputProfileValidFlags == BluetoothProfileValidFlags.None);
            }
        }

        public bool IsOutputProfileValid
        {
            get
            {
                return InvokeServices.DoInvoke(() => OutputProfileValidFlags == BluetoothProfileValidFlags.None);
            }
        }

        public SelectBluetoothDeviceType SelectDeviceInSequence
        {
            get { return InvokeServices.DoInvoke(() => _setupContext.SequenceSelectBluetoothDeviceType.Value); }
            set { InvokeServices.DoInvoke(() => _setupContext.SequenceSelectBluetoothDeviceType.Value = value); }
        }

        /// <summary>
        /// Returns the same object as ConnectSettings, so it is null after Dispose.
        /// </summary>
        public IConnectBluetoothDeviceSettings AutoConnectDeviceSettings { get { return ConnectSettings; } }
        #endregion


        #region IInputBluetoothSignalPathSettings Members
        public BluetoothProfileValidFlags InputProfileValidFlags
        {
            get { return _setupContext.InputBluetoothProfileValid.Value; }
        }
        public event EventHandler IsInputProfileValidChanged
        {
            add { _setupContext.InputBluetoothProfileValid.ValueChanged += value; }
            remove { _setupContext.InputBluetoothProfileValid.ValueChanged -= value; }
        }
        #endregion


        #region IOutputBluetoothSignalPathSettings Members
        public BluetoothProfileValidFlags OutputProfileValidFlags
        {
            get { return _setupContext.OutputBluetoothProfileValid.Value; }
        }
        public event EventHandler IsOutputProfileValidChanged
        {
            add { _setupContext.OutputBluetoothProfileValid.ValueChanged += value; }
            remove { _setupContext.OutputBluetoothProfileValid.ValueChanged -= value; }
        }
        #endregion

        /// <summary>
        /// The context is not disposed here, since this object did not create it.
        /// </summary>
        public void Dispose()
        {
            ConnectSettings.Dispose();
            ConnectSettings = null;
        }
    }
}
