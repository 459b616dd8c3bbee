/*
 * Wraps ISequenceAuxControlInputSettings for COM clients and pairs an enable flag with an
 * AuxControl for each of four dialog buttons: OK/pass, cancel/abort, retry and fail/ignore. The
 * flags read and write straight through to the inner object, and each AuxControl getter builds a
 * new wrapper per read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates the COM interface from the public members in declaration order, so
    /// reordering or changing them changes the interface early-bound clients use.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceAuxControlInputSettings
    {
        /// <summary>
        /// Set only by the internal constructor, with no null check; every member goes through it.
        /// </summary>
        internal ISequenceAuxControlInputSettings Instance
        {
            get;
            private set;
        }

        internal SequenceAuxControlInputSettings(ISequenceAuxControlInputSettings instance)
        {
            Instance = instance;
        }

        public bool AuxControlInForOkPassEnabled
        {
            get
            {
                return Instance.AuxControlInForOkPassEnabled;
            }
            set
            {
                Instance.AuxControlInForOkPassEnabled = value;
            }
        }

        public AuxControl AuxControlInForOkPassButton
        {
            // The button properties have no setters; changes go through the returned AuxControl,
            // which is new on every read.
            get { return new AuxControl(Instance.AuxControlInForOkPassButton); }
        }

        public bool AuxControlInForCancelAbortEnabled
        {
            get
            {
                return Instance.AuxControlInForCancelAbortEnabled;
            }
            set
            {
                Instance.AuxControlInForCancelAbortEnabled = value;
            }
        }

        public AuxControl AuxControlInForCancelAbortButton
        {
            get { return new AuxControl(Instance.AuxControlInForCancelAbortButton); }
        }

        public bool AuxControlInForRetryEnabled
        {
            get
            {
                return Instance.AuxControlInForRetryEnabled;
            }
            set
            {
                Instance.AuxControlInForRetryEnabled = value;
            }
        }

        public AuxControl AuxControlInForRetryButton
        {
            get { return new AuxControl(Instance.AuxControlInForRetryButton); }
        }

        public bool AuxControlInForFailIgnoreEnabled
        {
            get
            {
                return Instance.AuxControlInForFailIgnoreEnabled;
            }
            set
            {
                Instance.AuxControlInForFailIgnoreEnabled = value;
            }
        }

        public AuxControl AuxControlInForFailIgnoreButton
        {
            get { return new AuxControl(Instance.AuxControlInForFailIgnoreButton); }
        }
    }
}
