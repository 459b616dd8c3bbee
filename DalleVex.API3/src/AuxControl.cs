using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Provides control of the analyzer aux control
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AuxControl
    {
        internal IAuxControl Instance { get; }

        internal AuxControl(IAuxControl instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets/Sets the byte value of the aux control
        /// </summary>
        public byte ByteValue
        {
            get => Instance.ByteValue;
            set => Instance.ByteValue = value;
        }

        /// <summary>
        /// Gest the state of a specified aux control bit
        /// </summary>
        public AuxControlState GetState(AuxControlBit bit)
        {
            return (AuxControlState)Instance.GetState((DalleVex.API.AuxControlBit)bit);
        }

        /// <summary>
        /// Gest the state of a specified aux control bit
        /// </summary>
        public AuxControlState GetState(int bit)
        {
            return (AuxControlState)Instance.GetState(bit);
        }

        /// <summary>
        /// Sets the state of a specific aux control bit
        /// </summary>
        public void SetState(AuxControlBit bit, AuxControlState state)
        {
            Instance.SetState((DalleVex.API.AuxControlBit)bit, (DalleVex.API.AuxControlState)state);
        }

        /// <summary>
        /// Sets the state of a specific aux control bit
        /// </summary>
        public void SetState(int bit, AuxControlState state)
        {
            Instance.SetState(bit, (DalleVex.API.AuxControlState)state);
        }

        public void Reset()
        {
            Instance.Reset();
        }
    }
}
