/*
 * Exposes analog input channel settings to COM clients by forwarding each call to a wrapped
 * DalleVex.API object. Per-channel DC coupling can be read and set either by an InputChannelIndex
 * value, cast across to the API enum, or by a plain integer channel number. No state is held apart
 * from the wrapped reference.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogInputChannelSettings
    {
        internal DalleVex.API.IAnalogInputChannelSettings Instance { get; }

        /// <summary>
        /// The constructor stores the reference without a null check, so a null instance only fails
        /// when a member is used.
        /// </summary>
        internal AnalogInputChannelSettings(DalleVex.API.IAnalogInputChannelSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: ChannelCount
        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
            set { Instance.ChannelCount = value; }
        }
        // Property Get/Let handlers for: SingleInputChannel
        public SingleInputChannelIndex SingleInputChannel
        {
            get { return (SingleInputChannelIndex)Instance.SingleInputChannel; }
            set { Instance.SingleInputChannel = (DalleVex.API.SingleInputChannelIndex)value; }
        }
        // Function Call handler for: GetDcCoupled
        public bool GetDcCoupled(InputChannelIndex ch)
        {
            // The cast keeps the numeric value, so both index enums must number channels the same
            // way.
            return Instance.GetDcCoupled((DalleVex.API.InputChannelIndex)ch);
        }
        // Function Call handler for: SetDcCoupled
        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled)
        {
            Instance.SetDcCoupled((DalleVex.API.InputChannelIndex)ch, dcCoupled);
        }
        // Function Call handler for: GetDcCoupled
        public bool GetDcCoupled(int ch)
        {
            // The integer overloads pass the channel number through unchanged, with no range check
            // in this wrapper.
            return Instance.GetDcCoupled(ch);
        }
        // Function Call handler for: SetDcCoupled
        public void SetDcCoupled(int ch, bool dcCoupled)
        {
            Instance.SetDcCoupled(ch, dcCoupled);
        }
    }

}
