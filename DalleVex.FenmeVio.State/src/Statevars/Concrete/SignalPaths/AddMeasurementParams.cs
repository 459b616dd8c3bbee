using DalleVex.API;
using RegisterCustomProcessingLibrary;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A measurement to add to a signal path: its name, its type, and for a custom measurement the plug-in it comes from.</summary>
    public class AddMeasurementParams
    {
        public AddMeasurementParams(string name, MeasurementType type, CustomMeasurementInfo customMeasurement)
        {
            Name = name;
            Type = type;
            CustomMeasurement = customMeasurement;
        }

        public string Name { get; }

        public MeasurementType Type { get; }

        /// <summary>The custom measurement for <see cref="MeasurementType.Custom"/>, else null.</summary>
        public CustomMeasurementInfo CustomMeasurement { get; }

        /// <summary>The name, as lists show the measurement.</summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
