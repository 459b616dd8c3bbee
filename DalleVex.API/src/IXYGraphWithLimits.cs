namespace DalleVex.API {
  /// <summary>
  /// Provides access to an xy graph with limits.
  /// </summary>
  public interface IXYGraphWithLimits : IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport {
    /// <summary>
    /// Specifies whether the limits track the first limit channel.
    /// </summary>
    bool TrackFirstLimitChannel { get; set; }

    /// <summary>
    /// Removes all limits.
    /// </summary>
    void ClearLimits();

    /// <summary>
    /// Gets the lower limit.
    /// </summary>
    IGraphLimit LowerLimit { get; }

    /// <summary>
    /// Gets the upper limit.
    /// </summary>
    IGraphLimit UpperLimit { get; }

    /// <summary>
    /// Gets the lower limit of the right axis.
    /// </summary>
    IGraphLimit LowerLimitRight { get; }

    /// <summary>
    /// Gets the upper limit of the right axis.
    /// </summary>
    IGraphLimit UpperLimitRight { get; }

    /// <summary>
    /// Specifies the failure condition.
    /// </summary>
    FailureConditionType FailureCondition { get; set; }
  }
}
