/*
 * Exposes a generator's output levels and per-channel enable switches to COM and .NET clients by
 * forwarding each call to a wrapped DalleVex.API.IPolqaAverageGenerator. Enum channel indexes are
 * cast by numeric value, and levels come back in a new GeneratorLevels wrapper.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// POLQA Average Generator object class for the API version 3 object model.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PolqaAverageGenerator
    {
        #region Internals

        internal API.IPolqaAverageGenerator Instance { get; }

        internal PolqaAverageGenerator(API.IPolqaAverageGenerator instance)
        {
            // The instance is stored without a null check, so a null instance makes each member
            // throw NullReferenceException when used.
            Instance = instance;
        }
        #endregion Internals

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Generator/Levels/Doc2/*" />
        public GeneratorLevels Levels
        {
            // Each read creates a new GeneratorLevels, so two reads are distinct wrapper objects.
            get { return new GeneratorLevels(Instance.Levels); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Generator/SetChannelEnabled/Doc1/*" />
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enum channel is cast to DalleVex.API.OutputChannelIndex by value. The int
            // overload passes its number unchanged.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Generator/SetChannelEnabled/Doc1/*" />
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Generator/GetChannelEnabled/Doc1/*" />
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Generator/GetChannelEnabled/Doc1/*" />
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
