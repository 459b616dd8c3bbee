using System;
using System.Drawing;

namespace DalleVex.API
{
    /// <summary>
    /// Vertical bar graph representation.
    /// </summary>
    public interface IVerticalBarGraph : IGraph
    {
        /// <summary>
        /// Axis of the graph.
        /// </summary>
        IGraphAxis Axis
        {
            // A single axis object, unlike the separate X and Y axes of the distortion graph.
            get;
        }

        /// <summary>
        /// Displayed channel.
        /// </summary>
        InputChannelIndex DisplayChannel
        {
            get;
            // Affects only which channel is shown.
            set;
        }

        /// <summary>
        /// Gets the values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <param name="xUnit">X unit.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of graph points.</returns>
        GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit);

        /// <summary>
        /// Gets the values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <param name="xUnit">X unit.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of graph points.</returns>
        GraphPoint[] GetValues(int ch, string xUnit, string yUnit);

        /// <summary>
        /// Gets the values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <returns>Array of graph points.</returns>
        GraphPoint[] GetValues(InputChannelIndex ch);

        /// <summary>
        /// Gets the values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <returns>Array of graph points.</returns>
        GraphPoint[] GetVales(int ch);

        /// <summary>
        /// Gets the formatted values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <param name="xUnit">X unit.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of formatted graph points.</returns>
        GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit);

        /// <summary>
        /// Gets the formatted values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <param name="xUnit">X unit.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of formatted graph points.</returns>
        GraphStringPoint[] GetText(int ch, string xUnit, string yUnit);

        /// <summary>
        /// Gets the formatted values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <returns>Array of formatted graph points.</returns>
        GraphStringPoint[] GetText(InputChannelIndex ch);

        /// <summary>
        /// Gets the formatted values of a channel.
        /// </summary>
        /// <param name="ch">Input channel.</param>
        /// <returns>Array of formatted graph points.</returns>
        GraphStringPoint[] GetText(int ch);

        /// <summary>
        /// Gets the number of channels in the graph.
        /// </summary>
        int ChannelCount
        {
            // The number of channels that the int channel overloads refer to.
            get;
        }

        /// <summary>
        /// Gets the number of bars per channel.
        /// </summary>
        int NumBarsPerChannel
        {
            // With ChannelCount, gives the size of the bar data.
            get;
        }

        /// <summary>
        /// Gets the names of all channels in the graph.
        /// </summary>
        string[] ChannelNames
        {
            // Channel names in display order.
            get;
        }

        /// <summary>
        /// Gets the color of a trace.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <param name="traceIndex">Trace index.</param>
        /// <returns>Trace color.</returns>
        Color GetTraceColor(int channelIndex, int traceIndex);

        /// <summary>
        /// Sets the color of a trace.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <param name="traceIndex">Trace index.</param>
        /// <param name="color">Trace color.</param>
        void SetTraceColor(int channelIndex, int traceIndex, Color color);

        /// <summary>
        /// Resets the style of a trace.
        /// </summary>
        /// <param name="channelIndex">Channel index.</param>
        /// <param name="traceIndex">Trace index.</param>
        void ResetTraceStyle(int channelIndex, int traceIndex);

        /// <summary>
        /// Fits all data to the viewable area of the graph.
        /// </summary>
        void FitDataToView();
    }
}
