using System;
using System.Drawing.Drawing2D;
using System.Linq;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// The is the standard data output for the Xy processing methods 'Compute'.
    /// </summary>
    [Serializable]
    public class ProcessedXyData
    {
        /// <summary>
        /// The X axis values of the output computation. The first dimension is the channel.
        /// Each channel is expected to have the same number of data points as the corresponding input channel.
        /// To change the number of data points in the plot, you must range check, normalize/interpolate the Y values.
        /// Currently, to change the number of data points from the original, it is suggested to resort back to using the scripting API.
        /// </summary>
        public readonly double[][] XValues;

        /// <summary>
        /// The Y axis values of the output computation. The first dimension is the channel.
        /// Each channel is expected to have the same number of data points as the corresponding input channel.
        /// </summary>
        public readonly double[][] YValues;

        /// <summary>
        /// The names of the plotted channel results.
        /// When set to null, expression channel names are applied to the output channels otherwise the original or result label will be used.
        /// </summary>
        public readonly string[] ChannelNames;

        /// <summary>
        /// Creates a strucuture used to store the values to plot in the output plot.
        /// </summary>
        public ProcessedXyData(double[][] xValues, double[][] yValues, string message = null, string[] channelNames = null)
        {
            // The jagged arrays are stored without checks; each channel is expected to have as
            // many points as its input channel.
            XValues = xValues;
            YValues = yValues;
            // Null here means expression channel names are applied to the output channels.
            ChannelNames = channelNames;
            // Null messages are normalised to empty, so Message is never null.
            Message = message ?? string.Empty;
        }

        /// <summary>
        /// The message to show up in the properties field.
        /// </summary>
        public readonly string Message;

    }

}
