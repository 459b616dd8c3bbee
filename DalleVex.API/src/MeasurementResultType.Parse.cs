#pragma warning disable 1591

namespace DalleVex.API
{
    public partial class MeasurementResultType : System.MarshalByRefObject
    {
        /// <summary>
        /// Returns the result type registered under the given name, or <see cref="None"/> if there is none and no exception is requested.
        /// </summary>
        public static MeasurementResultType ParseResultType(string resultTypeName, bool throwException = true)
        {
            MeasurementResultType result;
            // Names are matched exactly as the lookup dictionary compares them; a null name is
            // passed straight to TryGetValue.
            if (!_resultTypeLookup.TryGetValue(resultTypeName, out result))
            {
                // None is assigned before the throw check so that a call with throwException false
                // still returns a defined value.
                result = None;
                if (throwException)
                    throw new APException(ApiResourceService.GetString(APError.InvalidMeasurementResultType), APError.InvalidMeasurementResultType);
            }

            return result;
        }
    }
}
