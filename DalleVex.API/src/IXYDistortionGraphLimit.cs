using System;

namespace DalleVex.API {
  /// <summary>
  /// Provides access to a collection of limit values associated with harmonic points of an xy distortion graph.
  /// </summary>
  public interface IXYDistortionGraphLimit {
    /// <summary>
    /// Sets or updates limit values at the specified harmonic points of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xValues">The graph x values at which to add or update limit values.</param>
    /// <param name="yValues">The limit values to add or update.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    /// <exception cref="ArgumentNullException">Thrown if either <paramref name="xValues" /> or <paramref name="yValues" /> values are null</exception>
    /// <exception cref="ArgumentException">The lengths of the <paramref name="xValues" /> array is different from that of the <paramref name="yValues" /> array</exception>
    void SetValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, double[] xValues, double[] yValues);

    /// <summary>
    /// Sets or updates limit values at the specified harmonic points of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xValues">The graph x values at which to add or update limit values.</param>
    /// <param name="yValues">The limit values to add or update.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    /// <exception cref="ArgumentNullException">Thrown if either <paramref name="xValues" /> or <paramref name="yValues" /> values are null</exception>
    /// <exception cref="ArgumentException">The lengths of the <paramref name="xValues" /> array is different from that of the <paramref name="yValues" /> array</exception>
    void SetValues(int ch, DistortionHarmonicIndex harmonicIndex, double[] xValues, double[] yValues);

    /// <summary>
    /// Returns the graph x values of the specified channel for which limit values have been set.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>An x (frequency or level) value for which limit values exist.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Returns the limit values that have been set for the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>The limit values that have been set.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Returns the graph x values of the specified channel for which limit values have been set.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>An x (frequency or level) value for which limit values exist.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    double[] GetXValues(int ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Returns the limit values that have been set for the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>The limit values that have been set.</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    double[] GetYValues(int ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Sets the x value at the specified input channel, harmonic, and index.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="index">The index.</param>
    /// <param name="x">The x value to set.</param>
    void SetX(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double x);

    /// <summary>
    /// Sets the x value at the specified input channel, harmonic, and index.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="index">The index.</param>
    /// <param name="x">The x value to set.</param>
    void SetX(int ch, DistortionHarmonicIndex harmonicIndex, int index, double x);

    /// <summary>
    /// Sets the y value at the specified input channel, harmonic, and index.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="index">The index.</param>
    /// <param name="y">The y value to set.</param>
    void SetY(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double y);

    /// <summary>
    /// Sets the y value at the specified input channel, harmonic, and index.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="index">The index.</param>
    /// <param name="y">The y value to set.</param>
    void SetY(int ch, DistortionHarmonicIndex harmonicIndex, int index, double y);

    /// <summary>
    /// Removes all the limit values in the limit collection.
    /// </summary>
    void Clear();

    /// <summary>
    /// Removes the limit values for the specified channel index.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void RemoveChannel(InputChannelIndex ch);

    /// <summary>
    /// Removes the limit values for the specified input channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void RemoveChannel(int ch);

    /// <summary>
    /// Removes the limit values for the specified harmonic index.
    /// </summary>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="harmonicIndex"/> value is out of range.</exception>
    void RemoveHarmonic(DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Removes the limit values for the specified harmonic index.
    /// </summary>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="harmonicIndex"/> value is out of range.</exception>
    void RemoveHarmonic(int harmonicIndex);

    /// <summary>
    /// Imports pairs of values (x-value, limit value) to the collection from the specified file.
    /// Formats supported: .csv (or .txt).
    /// </summary>
    /// <param name="fileName">The fully qualified name of the file to import from</param>
    /// <exception cref="ArgumentNullException">The input <paramref name="fileName" /> is null</exception>
    /// <exception cref="System.IO.FileNotFoundException">The file specified by <paramref name="fileName" /> does not exist</exception>
    /// <exception cref="System.UnauthorizedAccessException">Thrown if the file could not be opened</exception>
    /// <exception cref="ArgumentException">Thrown if the file type is unsupported</exception>
    void ImportData(string fileName);

    /// <summary>
    /// Exports pairs of values (x-value, limit value) of the collection to the specified filename.
    /// Formats supported: .csv (or .txt).
    /// If a file with the same name exists, it will first be overwritten or deleted.
    /// </summary>
    /// <param name="fileName">The fully qualified name of the file to export to</param>
    /// <exception cref="ArgumentNullException">The input <paramref name="fileName" /> is null</exception>
    /// <exception cref="System.UnauthorizedAccessException">Thrown if the file could not be opened</exception>
    /// <exception cref="ArgumentException">Thrown if the file type is unsupported</exception>
    void ExportData(string fileName);

    /// <summary>
    /// Specifies whether this collection is enabled.
    /// </summary>
    bool Enabled { get; set; }

    /// <summary>
    /// Copy the x value of the specified graph data points into the limit collection.
    /// Must be used to set x values before y values.
    /// </summary>
    /// <param name="dataPoints">Specify whether to copy from raw or interpolated data.</param>
    void CopyFromGraphData(NumberOfGraphPoints dataPoints);

    /// <summary>
    /// Offsets all y values of the collection by the specified adjustment.
    /// </summary>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    void OffsetValues(double adjustment);

    /// <summary>
    /// Offsets all y values of the collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    void OffsetValues(InputChannelIndex ch, double[] adjustment);

    /// <summary>
    /// Offsets all y values of the collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    void OffsetValues(int ch, double[] adjustment);

    /// <summary>
    /// Offsets all y values of the specified collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonic">Index that identifies a harmonic.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void OffsetValue(InputChannelIndex ch, DistortionHarmonicIndex harmonic, double adjustment);

    /// <summary>
    /// Offsets all y values of the specified collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonic">Index that identifies a harmonic.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void OffsetValue(int ch, DistortionHarmonicIndex harmonic, double adjustment);

    /// <summary>
    /// Offsets all y values of the specified collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonic">Index that identifies a harmonic.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void OffsetValue(InputChannelIndex ch, int harmonic, double adjustment);

    /// <summary>
    /// Offsets all y values of the specified collection by the specified adjustment.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonic">Index that identifies a harmonic.</param>
    /// <param name="adjustment">The value to adjust the y values by.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    void OffsetValue(int ch, int harmonic, double adjustment);

    /// <summary>
    /// Specifies whether all the channels have passed limit check.
    /// </summary>
    bool PassedLimitCheck { get; }

    /// <summary>
    /// Specifies whether the channel has passed limit check.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <returns>true if the channel has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnChannel(InputChannelIndex ch);

    /// <summary>
    /// Specifies whether the channel has passed limit check.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <returns>true if the channel has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnChannel(int ch);

    /// <summary>
    /// Specifies whether all the samples of the harmonic in the given input channel have passed limit check.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Specifies whether all the samples of the harmonic in the given input channel have passed limit check.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Specifies whether all the samples of the harmonic in the given input channel have passed limit check.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnHarmonic(InputChannelIndex ch, int harmonicIndex);

    /// <summary>
    /// Specifies whether all the samples of the harmonic in the given input channel have passed limit check.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has passed limit check, otherwise false</returns>
    bool PassedLimitCheckOnHarmonic(int ch, int harmonicIndex);

    /// <summary>
    /// Specifies whether the given channel has limits
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <returns>true if the channel has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnChannel(InputChannelIndex ch);

    /// <summary>
    /// Specifies whether the given channel has limits
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <returns>true if the channel has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnChannel(int ch);

    /// <summary>
    /// Specifies whether the given harmonic has limits
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Specifies whether the given harmonic has limits
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex);

    /// <summary>
    /// Specifies whether the given harmonic has limits
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnHarmonic(InputChannelIndex ch, int harmonicIndex);

    /// <summary>
    /// Specifies whether the given harmonic has limits
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <returns>true if the harmonic has limits, otherwise false</returns>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="ch"/> value is out of range.</exception>
    bool HasLimitOnHarmonic(int ch, int harmonicIndex);
  }
}
