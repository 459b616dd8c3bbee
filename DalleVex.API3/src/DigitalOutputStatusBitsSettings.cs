/*
 * Wraps an IDigitalOutputStatusBitsSettings object from DalleVex.API for COM clients and forwards
 * each property to it. Application is converted between the two StatusBitsApplication enums by a
 * numeric cast, so the two enums must share underlying values. The consumer and professional
 * sub-settings are wrapped afresh on every read.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DigitalOutputStatusBitsSettings
    {
        /// <summary>
        /// Set once by the internal constructor. Every member reads and writes through it, so the
        /// wrapper holds no state of its own.
        /// </summary>
        internal IDigitalOutputStatusBitsSettings Instance { get; private set; }
        internal DigitalOutputStatusBitsSettings(IDigitalOutputStatusBitsSettings instance)
        {
            Instance = instance;
        }
        public StatusBitsApplication Application
        {
            get
            {
                return (StatusBitsApplication)Instance.Application;
            }
            set
            {
                Instance.Application = (DalleVex.API.StatusBitsApplication)value;
            }
        }
        public byte[] StatusBytes
        {
            get
            {
                return Instance.StatusBytes;
            }
            set
            {
                Instance.StatusBytes = value;
            }
        }
        public ConsumerStatusBitsSettings ConsumerSettings
        {
            get
            {
                // A new wrapper is made on each get, so two reads give two different objects over
                // whatever the inner object returns.
                return new ConsumerStatusBitsSettings(Instance.ConsumerSettings);
            }
        }
        public ProfessionalStatusBitsSettings ProfessionalSettings
        {
            get
            {
                return new ProfessionalStatusBitsSettings(Instance.ProfessionalSettings);
            }
        }
    }
}
