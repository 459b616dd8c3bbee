namespace DalleVex.API {

  /// <summary>
  /// Provides access to an XY export specification object.
  /// </summary>
  public interface IXyDataExportSpecification {
      /// <summary>
      /// The range type for the exported X values.
      /// </summary>
      XyDataRange RangeType { get; set; }

      /// <summary>
      /// The from value of the exported X values.
      /// </summary>
      double From { get; set; }

      /// <summary>
      /// The to value of the exported X values.
      /// </summary>
      double To { get; set; }

      /// <summary>
      /// The step type of the exported X values.
      /// </summary>
      SweepStepType StepType { get; set; }

      /// <summary>
      /// The export data points of the specific data range type.
      /// </summary>
      double[] DataPoints { get; set; }

      /// <summary>
      /// The number of the export data points.
      /// </summary>
      int NumberOfDataPoints { get; set; }

      /// <summary>
      /// The units of the x values that DataPoints holds.
      /// </summary>
      string XUnit { get; }

      /// <summary>
      /// Save the export specification to a file.
      /// </summary>
      /// <param name="fileName">File Name to save the current export specification to.</param>
      void SaveToFile(string fileName);

      /// <summary>
      /// Saves the export specification in the current project.
      /// </summary>
      /// <param name="name">The name of the saved file.</param>
      /// <param name="replaceIfExists">When true, the saved export specification file will replace the old one with the same name if exists. When False, the saved export specification file will be renamed to avoid conflicts with the old one.</param>
      /// <returns>The full name of the file saved.</returns>
      string SaveToProject(string name, bool replaceIfExists);
  }
}
