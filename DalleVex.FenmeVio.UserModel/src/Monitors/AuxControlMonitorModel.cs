using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using static DalleVex.Common.InvokeServices;
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// Provides access to the monitor used to control Aux-Control outputs.
    /// </summary>
    public class AuxControlMonitorModel : SignalMonitorModelBase, IAuxControlMonitor
    {
        private const string MonitorGuid = "{DC7170D2-4FC9-40F7-9AC6-642A5EBA2CE3}";

        /// <summary>
        /// Gets the byte of 8 bits where each position corresponds to a pin in the auxiliary output connector.
        /// Guaranteed setting.
        /// </summary>
        /// <returns>
        /// The multi-targeted <see cref="IntSetting" />.
        /// </returns>
        public IntSetting AuxControlOutputSetting { get; private set; }

        internal AuxControlMonitorModel(IIntKind_ReadWrite auxControlVar)
            : base(UserModelResources.SignalMonitor_AuxControl, PreferencesType.SingleInput)
        {
            // The output byte is held by a shared setting object; it is disposed together with
            // this monitor.
            AuxControlOutputSetting = new IntSetting(auxControlVar, true, 2);
        }

        /// <summary>
        /// Gets a collection of monitor guids as strings.
        /// </summary>
        /// <value>
        /// The guids.
        /// </value>
        /// <returns>
        /// The collection of <see cref="string:" />.
        /// </returns>
        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the setting before the base class tears down, then clears the reference so
            // later use fails instead of reaching a released setting.
            AuxControlOutputSetting.Dispose();
            AuxControlOutputSetting = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Byte representing the state of all pins. Values of 1 are ON, and 0 are OFF. Pins are numbered 0-7, from Least Significant Bit to Most Significant Bit respectively, 
        /// so a value of 127 would turn all pins but the most significant pin (#7) on.
        /// </summary>
        public byte AuxControlOutputValue
        {
            // Narrowing cast: any bits of the setting above bit 7 are dropped on read.
            get => (byte)AuxControlOutputSetting.Value;
            set => AuxControlOutputSetting.Value = value;
        }

        /// <summary>
        /// Gets the byte representing the state of the auxiliary input pins.
        /// </summary>
        /// <value>
        /// The input pin states.
        /// </value>
        public byte AuxControlInputValue => (byte)DoInvoke(() => OmManager.Instance.GpiValue);

        /// <summary>
        /// Returns the state of a single auxiliary output pin.
        /// </summary>
        /// <param name="pin">A byte indicating the pin in question. Valid are 0-7.</param>
        public bool GetOutputPinState(byte pin) => DoInvoke(() =>
        {
            // Pins outside 0-7 are rejected before the BitArray indexer is reached, since an 8-bit
            // array has no higher index.
            UserModelUtils.CheckRange(pin, 0, 7);
            // The stored value is narrowed to a byte first, so only its low 8 bits reach the
            // BitArray; bit index 0 is the least significant bit, matching the pin numbering.
            var bits = new BitArray(new[] { AuxControlOutputValue });
            return bits[pin];
        });

        /// <summary>
        /// Sets the state of a single auxiliary output pin.
        /// </summary>
        /// <param name="pin">A byte indicating the pin in question. Valid are 0-7.</param>
        /// <param name="pinState">A boolean (<c>true</c> to turn pin on, <c>false</c> to turn pin off).</param>
        public void SetOutputPinState(byte pin, bool pinState) => DoInvoke(() =>
        {
            UserModelUtils.CheckRange(pin, 0, 7);
            // Read-modify-write: the other seven pins keep their current state and only the
            // requested bit changes.
            var bits = new BitArray(new[] { AuxControlOutputValue });
            bits[pin] = pinState;
            byte val = 0;
            // Rebuilds the byte from the 8 bits, bit i contributing 2^i; for example, starting
            // from 0x05 (pins 0 and 2) and setting pin 7 gives 0x85, or 133.
            for (var i = 0; i < bits.Count; i++)
            {
                if (bits[i])
                {
                    val |= (byte)(1 << i);
                }
            }
            AuxControlOutputValue = val;
        });
    }
}
