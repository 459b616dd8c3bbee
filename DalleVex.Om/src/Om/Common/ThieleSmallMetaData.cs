using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// The Thiele-Small parameters that an impedance analysis found for one driver, by parameter,
    /// under the driver's name. A parameter the analysis did not find is not in it.
    /// </summary>
    public class ThieleSmallMetaData : Dictionary<ThieleSmallParameter, double>
    {
        public ThieleSmallMetaData(string name)
        {
            Name = name;
        }

        /// <summary>The driver's name.</summary>
        public string Name { get; }
    }
}
