/*
 * Wraps an IXyDistortionValues result for COM clients, giving read access to X and Y data, as
 * numbers or as text, for one channel and harmonic at a time. Each getter comes in four forms: int
 * or enum indices, each with or without a unit string. Every form also takes a VerticalAxis that
 * is recast to the DalleVex.API enum. XYDistortionGraph.GetValues builds a new instance of this
 * class on each call.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// The AutoDual layout follows member order, so reordering the overloads changes the suffixed
    /// COM names clients bind to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class XyDistortionValues
    {
        /// <summary>
        /// The reference is set once by the internal constructor, and null is not rejected there.
        /// </summary>
        internal IXyDistortionValues Instance { get; }
        internal XyDistortionValues(IXyDistortionValues instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Even the X getters take a VerticalAxis, which is cast to the DalleVex.API enum while ch
        /// and harmonicIndex pass through as given.
        /// </summary>
        public double[] GetXValues(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The unit overloads put the unit string before the axis. The string is passed unchanged,
        /// so null or empty handling is up to the inner object.
        /// </summary>
        public double[] GetXValues(int ch, int harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, harmonicIndex, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The text getters return strings produced by the inner object; no number formatting
        /// happens in this class.
        /// </summary>
        public string[] GetXText(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetXText(ch, harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, int harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, harmonicIndex, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The Y getters follow the same four-form pattern as the X getters.
        /// </summary>
        public double[] GetYValues(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Same as above, with the unit placed before the axis.
        /// </summary>
        public double[] GetYValues(int ch, int harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, harmonicIndex, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetYText completes the set. As with the others, this wrapper does not check that the X
        /// and Y results have matching lengths.
        /// </summary>
        public string[] GetYText(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetYText(ch, harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, int harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, harmonicIndex, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

    }
}
