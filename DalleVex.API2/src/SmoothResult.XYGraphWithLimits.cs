/*
 * Passes limit settings to the instance, cast to IXYGraphWithLimits: a tracking flag, the failure
 * condition, clearing limits, and lower and upper limits for both the left and right axes.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public bool TrackFirstLimitChannel { get => ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel; set => ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value; }
		/// <summary>
		/// Each of the four limit properties builds a new GraphLimit wrapper on every read.
		/// </summary>
		public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit);
		public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit);
		public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight);
		public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight);
		public FailureConditionType FailureCondition { get => ((IXYGraphWithLimits)this.Instance).FailureCondition; set => ((IXYGraphWithLimits)this.Instance).FailureCondition = value; }
		public void ClearLimits() => ((IXYGraphWithLimits)this.Instance).ClearLimits();
	}
}
