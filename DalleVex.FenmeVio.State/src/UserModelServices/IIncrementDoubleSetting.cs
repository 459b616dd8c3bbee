using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// Number with a unit that a knob or spinner steps up and down.
    /// </summary>
    public interface IIncrementDoubleSetting : IDoubleSetting
    {
        /// <summary>The unit the value is kept in.</summary>
        Unit StateUnit { get; }

        /// <summary>True when the unit shown is a dB unit.</summary>
        bool IsLogUnit { get; }

        bool IsSampleRate { get; }

        /// <summary>Fixed step in the state unit, or null to step by the kind of the unit.</summary>
        double? IncrementAmount { get; }

        double GetValue(string unit);

        void SetValueInBaseUnit(double val);

        /// <summary>Adds an amount given as text with its unit, e.g. "1 dB".</summary>
        void Add(string inc);
    }
}
