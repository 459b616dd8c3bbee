using System;
using System.ComponentModel;

namespace DalleVex.API
{
    /// <summary>
    /// Represents the properties of an input connector.
    /// </summary>
    public interface IInputConnector
    {
        /// <summary>
        /// Gets the name of the input connector.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Get or set the connector type.
        /// </summary>
        InputConnectorType Type { get; set; }

        /// <summary>
        /// Occurs when the connector type has changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        event EventHandler TypeChanged;

        /// <summary>
        /// Gets a value indicating whether the connector is analog.
        /// </summary>
        bool IsAnalog { get; }
    }
}
