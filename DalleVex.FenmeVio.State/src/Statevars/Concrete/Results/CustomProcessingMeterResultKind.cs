using DalleVex.API;
using DalleVex.CustomProcessing;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A meter that a custom processing plug-in works out from the acquisition. Its settings are the plug-in's properties (<see cref="Properties"/>).</summary>
    public class CustomProcessingMeterResultKind : MeterKind
    {
        /// <param name="customResult">The plug-in's result class, which gives the properties and their starting values.</param>
        public CustomProcessingMeterResultKind(MeasurementResultType resultType, int inputIndex = 0, TelviRixCustomResult customResult = null)
            : base(resultType, inputIndex)
        {
            ResultBaseName = customResult?.Name ?? resultType.Name;
            Properties = Add(new CustomProcessingPropertySetKind("Properties", customResult));
        }

        /// <summary>The name the plug-in gives the result.</summary>
        public string ResultBaseName { get; }

        public CustomProcessingPropertySetKind Properties { get; }
    }
}
