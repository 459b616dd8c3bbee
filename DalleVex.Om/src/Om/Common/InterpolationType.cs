namespace DalleVex.Om.Common
{
    /// <summary>How values between the points of a data array are worked out.</summary>
    public enum InterpolationType
    {
        None,
        Automatic,
        Original,
        Linear,
        Interpolate,
        Span,
        Smooth,
        CubicSpline,
        SplineInterpolate,
        Monotone,
        FrequencyBlock,
    }
}
