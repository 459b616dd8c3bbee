using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// A graph containing X-Y data representing an amplifier linearity.
	/// </summary>
	/// <seealso cref="IXYGraph" />
	public interface ILinearityXYGraph : IXYGraph, IXYGraphWithLimits
	{
        /// <summary>
        /// Gets the RelativeLevel setting.
        /// </summary>
		IDoubleSetting RelativeLevel { get; }

        /// <summary>
        /// Gets the RelativeDataMode setting.
        /// </summary>
        RelativeDataMode DataMode { get; set; }

        /// <summary>
        /// Gets the MinLimit setting.
        /// </summary>
        IDoubleSetting MinLimit { get; }

		/// <summary>
        /// Gets the MaxLimit setting.
        /// </summary>
        IDoubleSetting MaxLimit { get; }
	}
}
