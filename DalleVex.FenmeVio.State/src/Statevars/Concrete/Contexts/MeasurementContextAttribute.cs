using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Names the measurement type a concrete context class holds the settings of. The signal
    /// path's context list makes a new context of a type through the class that carries it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class MeasurementContextAttribute : Attribute
    {
        public MeasurementContextAttribute(MeasurementType type)
        {
            Type = type;
        }

        public MeasurementType Type { get; }
    }
}
