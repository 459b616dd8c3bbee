using System;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS tabular result. Inherits from <see cref="ITabularResult"/>.
    /// </summary>
    public interface ITedsTabularResult : ITabularResult
    {
        /// <summary>
        /// Array of property names.
        /// </summary>
        string[] GetProperties
        {
            // A property despite the Get prefix; each name returned is a valid argument to
            // GetValue(string).
            get;
        }

        /// <summary>
        /// Gets the value of a property.
        /// </summary>
        /// <param name="property">Property name.</param>
        /// <returns>Property value.</returns>
        string GetValue(string property);

        /// <summary>
        /// Gets the value of a property.
        /// </summary>
        /// <param name="index">Property index.</param>
        /// <returns>Property value.</returns>
        string GetValue(int index);
    }
}
