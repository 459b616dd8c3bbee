namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    /// <summary>
    /// TelviRix1701
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TelviRix1701
    {
        internal readonly IAPx1701 Instance;
        internal TelviRix1701(IAPx1701 instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets if the TelviRix1701 is online or not.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Online
        {
            get
            {
                return this.Instance.Online;
            }
        }

        /// <summary>
        /// Gets if the TelviRix1701 has encountered any faults.
        /// </summary>
        /// <returns>A TelviRix1701Faults object</returns>
        public TelviRix1701Faults Faults
        {
            get
            {
                return new TelviRix1701Faults(this.Instance.Faults);
            }
        }

        /// <summary>
        /// Gets the 1701 ID.
        /// </summary>
        /// <returns>A String value</returns>
        public String ID
        {
            get
            {
                return this.Instance.ID;
            }
        }

        /// <summary>
        /// Gets the 1701 serial number.
        /// </summary>
        /// <returns>A String value</returns>
        /// <remarks>This value returned is a 14 character string and may not be the same 10 character string found on the 1701's label.</remarks>
        public String SerialNumber
        {
            get
            {
                return this.Instance.SerialNumber;
            }
        }

        /// <summary>
        /// Gets the 1701 calibration date
        /// </summary>
        /// <returns>A String value</returns>
        public String CalibrationDate
        {
            get
            {
                return this.Instance.CalibrationDate;
            }
        }

        /// <summary>
        /// Gets the board ID of the Saturn 2000 interface board.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnId
        {
            get
            {
                return this.Instance.SaturnId;
            }
        }

        /// <summary>
        /// Gets the serial number of the Saturn 2000 interface board.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnSerialNumber
        {
            get
            {
                return this.Instance.SaturnSerialNumber;
            }
        }

        /// <summary>
        /// Gets the Saturn 2000 interface board manufacture date.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnManufactureDate
        {
            get
            {
                return this.Instance.SaturnManufactureDate;
            }
        }

        /// <summary>
        /// Gets the Saturn 2000 interface board revision.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnHwRevision
        {
            get
            {
                return this.Instance.SaturnHwRevision;
            }
        }

        /// <summary>
        /// Gets the date the Saturn 2000 interface board was adjusted.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnAdjDate
        {
            get
            {
                return this.Instance.SaturnAdjDate;
            }
        }

        /// <summary>
        /// Gets the Saturn 2000 interface board technician ID.
        /// </summary>
        /// <returns>A String value</returns>
        public String SaturnTechID
        {
            get
            {
                return this.Instance.SaturnTechID;
            }
        }

        /// <summary>
        /// Gets the board ID of the Titan analog board.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanId
        {
            get
            {
                return this.Instance.TitanId;
            }
        }

        /// <summary>
        /// Gets the serial number of the Titan interface board.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanSerialNumber
        {
            get
            {
                return this.Instance.TitanSerialNumber;
            }
        }

        /// <summary>
        /// Gets the Titan interface board manufacture date.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanManufactureDate
        {
            get
            {
                return this.Instance.TitanManufactureDate;
            }
        }

        /// <summary>
        /// Gets the Titan interface board revision.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanHwRevision
        {
            get
            {
                return this.Instance.TitanHwRevision;
            }
        }

        /// <summary>
        /// Gets the date the Titan interface board was adjusted.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanAdjDate
        {
            get
            {
                return this.Instance.TitanAdjDate;
            }
        }

        /// <summary>
        /// Gets the Titan interface board technician ID.
        /// </summary>
        /// <returns>A String value</returns>
        public String TitanTechID
        {
            get
            {
                return this.Instance.TitanTechID;
            }
        }

        /// <summary>
        /// Gets the factory adjust state.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean FactoryAdjust
        {
            get
            {
                return this.Instance.FactoryAdjust;
            }
        }

        /// <summary>
        /// Gets identification flag.
        /// </summary>
        /// <returns>A String value</returns>
        public String Signature
        {
            get
            {
                return this.Instance.Signature;
            }
        }

    }
}
