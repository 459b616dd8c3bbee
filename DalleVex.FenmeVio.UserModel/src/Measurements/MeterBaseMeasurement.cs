/*
 * Abstract base for meter measurements; it adds nothing to BaseMeasurement and only forwards the
 * context to it.
 */
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Base class for meter measurements.
    /// </summary>
    public abstract class MeterBaseMeasurement : BaseMeasurement
    {
        /// <summary>
        /// The context goes to BaseMeasurement unchanged.
        /// </summary>
        protected MeterBaseMeasurement(MeasurementContextKind context) : base(context)
        {
        }
    }
}
