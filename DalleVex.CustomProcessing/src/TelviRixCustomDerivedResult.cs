using System;
using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// This class is the base class for derived computations. This class implements general methods and properties needed by the API system.
    /// </summary>
    public abstract class TelviRixCustomDerivedResult : TelviRixCustomResult
    {
        /// <summary>
        /// Gets the axis unit of the source data.
        /// </summary>
        virtual public string SourceAxisUnit
        {
            // Empty means no source axis unit is declared; override to report one.
            get { return string.Empty; }
        }
        /// <summary>
        /// Gets the result axis binding of the source data.
        /// </summary>
        virtual public string SourceResultBinding
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Gets the measurement axis binding of the source data.
        /// </summary>
        virtual public string SourceMeasurementBinding
        {
            // Both binding defaults are empty strings, so an override that binds one axis should
            // set this value as well as the result binding.
            get { return string.Empty; }
        }
        //! DO NOT REMOVE OR CHANGE VALUE
        /// <summary>
        /// Indicates that this instance is a derived result.
        /// </summary>
        sealed public override bool IsDerived
        {
            // Sealed so every subclass reports itself as derived; the host branches on this flag.
            get { return true; }
        }
        /// <summary>
        /// Gets the update status message of the result. 
        /// </summary>
        virtual public String StatusMessage
        {
            get
            { return string.Empty; }
        }
        /// <summary>
        /// Gets the expiration date of the computation.
        /// </summary>
        virtual public DateTime ExpirationDate
        {
            // MaxValue means the computation never expires unless an override returns an earlier
            // date.
            get
            { return DateTime.MaxValue; }
        }
    }
}
