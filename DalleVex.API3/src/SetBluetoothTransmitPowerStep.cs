using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes a step within a sequence that sets the transmit power of Bluetooth
    /// devices connected to the Bluetooth FTDI interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetBluetoothTransmitPowerStep
    {
        /// <summary>
        /// The shared step members depend on this instance also implementing ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetBluetoothTransmitPowerStep Instance { get; }

        internal SetBluetoothTransmitPowerStep(DalleVex.API.ISetBluetoothTransmitPowerStep instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        /// <summary>
        /// Power
        /// </summary>
        public BluetoothTransmitPower Power
        {
            get
            {
                // The power is one BluetoothTransmitPower enum value, passed through without
                // checks.
                return (BluetoothTransmitPower)Instance.Power;
            }
            set
            {
                Instance.Power = (DalleVex.API.BluetoothTransmitPower)value;
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // The "as" cast gives null if the instance lacks ISequenceStep, and the member
                // access then throws.
                return (Instance as ISequenceStep).Name;
            }
            set
            {
                (Instance as ISequenceStep).Name = value;
            }
        }
        /// <summary>
        /// StepType
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return (SequenceStepType)(Instance as ISequenceStep).StepType;
            }
        }
        /// <summary>
        /// CanDelete
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return (Instance as ISequenceStep).CanDelete;
            }
        }
        /// <summary>
        /// StepIndex
        /// </summary>
        public int StepIndex
        {
            get
            {
                return (Instance as ISequenceStep).StepIndex;
            }
        }
        /// <summary>
        /// Delete a step in a sequence.
        /// </summary>
        public void Delete()
        {
            (Instance as ISequenceStep).Delete();
        }
        /// <summary>
        /// Copy a step in the sequence list to the clipboard.
        /// </summary>
        /// <returns>True if the step was copied.</returns>
        public bool CopyToClipboard()
        {
            // The returned flag comes from the wrapped step and reports whether the copy
            // succeeded.
            return (Instance as ISequenceStep).CopyToClipboard();
        }
        /// <summary>
        /// MoveTo
        /// </summary>
        /// <param name="index">The index into the list to move to</param>
        public void MoveTo(int index)
        {
            (Instance as ISequenceStep).MoveTo(index);
        }

    }
    /// <summary>
    /// This interface exposes a collection of steps within a sequence that set the transmit power
    /// of Bluetooth devices connected to the Bluetooth FTDI interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetBluetoothTransmitPowerStepCollection : IEnumerable
    {
        /// <summary>
        /// This holds no items of its own; the count and order come from the wrapped collection.
        /// </summary>
        internal DalleVex.API.ISetBluetoothTransmitPowerStepCollection Instance { get; }
        internal SetBluetoothTransmitPowerStepCollection(DalleVex.API.ISetBluetoothTransmitPowerStepCollection instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        /// <summary>
        /// Returns the specified step in the collection
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Returns the specified step in the collection</returns>
        public SetBluetoothTransmitPowerStep this[int index]
        {
            get
            {
                // A new wrapper is built on every index read.
                return new SetBluetoothTransmitPowerStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set Bluetooth transmit power step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetBluetoothTransmitPowerStep Add()
        {
            // Add creates the step in the wrapped collection and then returns it wrapped.
            return new SetBluetoothTransmitPowerStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetBluetoothTransmitPowerStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
