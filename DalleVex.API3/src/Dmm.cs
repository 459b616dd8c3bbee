/*
 * Wraps an IDmm for COM. The reading is read only, while rate, mode and the ohms and volts ranges
 * can be read and set. Each enum goes through a numeric cast to or from its DalleVex.API
 * counterpart, so matching members must keep the same underlying values in both enums.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Dmm
    {
        internal IDmm Instance { get; private set; }
        internal Dmm(IDmm instance)
        {
            Instance = instance;
        }
        public double Reading
        {
            get
            {
                // The value is not cached; each access asks the inner meter.
                return (double)Instance.Reading;
            }
        }
        public DcxDmmRate Rate
        {
            get
            {
                return (DcxDmmRate)Instance.Rate;
            }
            set
            {
                Instance.Rate = (DalleVex.API.DcxDmmRate)value;
            }
        }
        public DcxDmmMode Mode
        {
            get
            {
                return (DcxDmmMode)Instance.Mode;
            }
            set
            {
                Instance.Mode = (DalleVex.API.DcxDmmMode)value;
            }
        }
        public DcxOhmRange OhmsRange
        {
            get
            {
                return (DcxOhmRange)Instance.OhmsRange;
            }
            set
            {
                // The two ranges are separate properties, and setting one does nothing to the
                // other in this wrapper.
                Instance.OhmsRange = (DalleVex.API.DcxOhmRange)value;
            }
        }
        public DcxVoltRange VoltsRange
        {
            get
            {
                return (DcxVoltRange)Instance.VoltsRange;
            }
            set
            {
                Instance.VoltsRange = (DalleVex.API.DcxVoltRange)value;
            }
        }
    }
}
