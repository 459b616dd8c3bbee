namespace DalleVex.API
{
	/// <summary>
	/// Graph of the harmonic distortion products as ratios, normalized.
	/// </summary>
	public interface INormalizedHarmonicRatioXYGraph : INormalizedDistortionRatioXYGraph, IHarmonicXYGraph
	{
	}
}
