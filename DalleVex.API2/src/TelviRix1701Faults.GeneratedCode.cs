namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    /// <summary>
    /// TelviRix1701Faults
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TelviRix1701Faults
    {
        internal readonly IAPx1701Faults Instance;
        internal TelviRix1701Faults(IAPx1701Faults instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets if the TelviRix1701 has over temperature.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Temp
        {
            get
            {
                return this.Instance.Temp;
            }
        }

        /// <summary>
        /// Gets if the TelviRix1701 is drawing too much power.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Power
        {
            get
            {
                return this.Instance.Power;
            }
        }

        /// <summary>
        /// Gets if there is an excessive current limit on power supply 1.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Current1
        {
            get
            {
                return this.Instance.Current1;
            }
        }

        /// <summary>
        /// Gets if there is an excessive current on power supply 2.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Current2
        {
            get
            {
                return this.Instance.Current2;
            }
        }

    }
}
