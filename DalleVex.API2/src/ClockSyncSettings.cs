using System.CodeDom.Compiler;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Settings for a <see cref="ClockSyncTermination"/> type termination.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ClockSyncSettings
    {
        internal readonly IClockSyncSettings Instance;

        internal ClockSyncSettings(IClockSyncSettings instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Sets or gets the ClockSync Out reference rate output
        /// </summary>
        public RefSyncOutputRate OutputRateType
        {
            get
            {
                return this.Instance.OutputRateType;
            }
            set
            {
                this.Instance.OutputRateType = value;
            }
        }

        /// <summary>
        /// Sets or gets the user defined ClockSync Out reference rate
        /// </summary>
        public double CustomOutputRate
        {
            get
            {
                return this.Instance.CustomOutputRate;
            }
            set
            {
                this.Instance.CustomOutputRate = value;
            }
        }

        /// <summary>
        /// Sets or gets the ClockSync Out Polarity
        /// </summary>
        public SyncOutPolarityMode SyncOutPolarity
        {
            get
            {
                return this.Instance.SyncOutPolarity;
            }
            set
            {
                this.Instance.SyncOutPolarity = value;
            }
        }

        /// <summary>
        /// Gets the ClockSync Out Level in volts
        /// </summary>
        public DoubleSetting SyncOutLevel
        {
            get
            {
                return new DoubleSetting(this.Instance.SyncOutLevel);
            }
        }

        /// <summary>
        /// Sets or gets the ClockSync Timebase reference type
        /// </summary>
        public TimebaseReferenceType TimebaseReference
        {
            get
            {
                return this.Instance.TimebaseReference;
            }
            set
            {
                this.Instance.TimebaseReference = value;
            }
        }

        /// <summary>
        /// Gets the external reference rate applied to the ClockSync Timebase
        /// </summary>
        public DoubleSetting ExternalReferenceRate
        {
            get
            {
                return new DoubleSetting(this.Instance.ExternalReferenceRate);
            }
        }

        /// <summary>
        /// Sets or gets the termination type for the rear panel DARS signal connector
        /// </summary>
        public DarsInputTermination DarsTermination
        {
            get
            {
                return this.Instance.DarsTermination;
            }
            set
            {
                this.Instance.DarsTermination = value;
            }
        }

        /// <summary>
        /// Gets internal clock jitter generator settings
        /// </summary>
        public JitterGeneratorSettings JitterGenerator
        {
            get
            {
                return new JitterGeneratorSettings(this.Instance.JitterGenerator);
            }
        }
    }
}
