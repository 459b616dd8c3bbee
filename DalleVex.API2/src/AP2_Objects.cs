namespace DalleVex.API
{
    using System.CodeDom.Compiler;

    #region 'interface' APObject objects


    /// \addtogroup object_XYDistortionGraphLimit XYDistortionGraphLimit
    /// \ingroup topicTypesObjects
    /// @{

    /// <summary>
    /// Limits of an XY distortion graph, per channel and harmonic.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYDistortionGraphLimit
    {
        internal readonly IXYDistortionGraphLimit Instance;
        internal XYDistortionGraphLimit(IXYDistortionGraphLimit instance)
        {
            this.Instance = instance;
        }

        #region Properties
        /// <summary>
        /// A value indicating whether this limit is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return this.Instance.Enabled; }
            set { this.Instance.Enabled = value; }
        }

        /// <summary>
        /// A value indicating whether the test passed the limit check during the last
        /// capture.
        /// </summary>
        public bool PassedLimitCheck
        {
            get { return this.Instance.PassedLimitCheck; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Set the X and Y values for a particular channel and harmonic.
        /// </summary>
        public void SetValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, double[] xValues, double[] yValues)
        {
            this.Instance.SetValues(ch, harmonicIndex, xValues, yValues);
        }

        /// <summary>
        /// Set the X and Y values for a particular channel and harmonic.
        /// </summary>
        public void SetValues(int ch, DistortionHarmonicIndex harmonicIndex, double[] xValues, double[] yValues)
        {
            this.Instance.SetValues(ch, harmonicIndex, xValues, yValues);
        }

        /// <summary>
        /// Get the X values for a particular channel and harmonic.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetXValues(ch, harmonicIndex);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetYValues(ch, harmonicIndex);
        }

        /// <summary>
        /// Get the X values for a particular channel and harmonic.
        /// </summary>
        public double[] GetXValues(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetXValues(ch, harmonicIndex);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic.
        /// </summary>
        public double[] GetYValues(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetYValues(ch, harmonicIndex);
        }

        /// <summary>
        /// Set single value at index.
        /// </summary>
        public void SetX(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double x)
        {
            this.Instance.SetX(ch, harmonicIndex, index, x);
        }

        /// <summary>
        /// Set single value at index.
        /// </summary>
        public void SetX(int ch, DistortionHarmonicIndex harmonicIndex, int index, double x)
        {
            this.Instance.SetX(ch, harmonicIndex, index, x);
        }

        /// <summary>
        /// Set single value at index.
        /// </summary>
        public void SetY(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, int index, double y)
        {
            this.Instance.SetY(ch, harmonicIndex, index, y);
        }

        /// <summary>
        /// Set single value at index.
        /// </summary>
        public void SetY(int ch, DistortionHarmonicIndex harmonicIndex, int index, double y)
        {
            this.Instance.SetY(ch, harmonicIndex, index, y);
        }

        /// <summary>
        /// Clear XY limits.
        /// </summary>
        public void Clear()
        {
            this.Instance.Clear();
        }

        /// <summary>
        /// Remove the channel from the limits object.
        /// </summary>
        public void RemoveChannel(InputChannelIndex ch)
        {
            this.Instance.RemoveChannel(ch);
        }

        /// <summary>
        /// Remove the channel from the limits object.
        /// </summary>
        public void RemoveChannel(int ch)
        {
            this.Instance.RemoveChannel(ch);
        }

        /// <summary>
        /// Remove specified harmonic limits.
        /// </summary>
        public void RemoveHarmonic(DistortionHarmonicIndex harmonicIndex)
        {
            this.Instance.RemoveHarmonic(harmonicIndex);
        }

        /// <summary>
        /// Remove specified harmonic limits.
        /// </summary>
        public void RemoveHarmonic(int harmonicIndex)
        {
            this.Instance.RemoveHarmonic(harmonicIndex);
        }

        /// <summary>
        /// Import graph limit data from a file.
        /// </summary>
        public void ImportData(string fileName)
        {
            this.Instance.ImportData(fileName);
        }

        /// <summary>
        /// Export graph limit data to a file.
        /// </summary>
        public void ExportData(string fileName)
        {
            this.Instance.ExportData(fileName);
        }

        /// <summary>
        /// Copy the X values from the graph data points.
        /// </summary>
        public void CopyFromGraphData(NumberOfGraphPoints dataPoints)
        {
            this.Instance.CopyFromGraphData(dataPoints);
        }

        /// <summary>
        /// Offsets each Y value by the specified amount.
        /// </summary>
        public void OffsetValues(double adjustment)
        {
            this.Instance.OffsetValues(adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel by the specified amounts.
        /// </summary>
        public void OffsetValues(InputChannelIndex ch, double[] adjustment)
        {
            this.Instance.OffsetValues(ch, adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel by the specified amounts.
        /// </summary>
        public void OffsetValues(int ch, double[] adjustment)
        {
            this.Instance.OffsetValues(ch, adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel and harmonic by the specified
        /// offset amount.
        /// </summary>
        public void OffsetValue(InputChannelIndex ch, DistortionHarmonicIndex harmonic, double adjustment)
        {
            this.Instance.OffsetValue(ch, harmonic, adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel and harmonic by the specified
        /// offset amount.
        /// </summary>
        public void OffsetValue(int ch, DistortionHarmonicIndex harmonic, double adjustment)
        {
            this.Instance.OffsetValue(ch, harmonic, adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel and harmonic by the specified
        /// offset amount.
        /// </summary>
        public void OffsetValue(InputChannelIndex ch, int harmonic, double adjustment)
        {
            this.Instance.OffsetValue(ch, harmonic, adjustment);
        }

        /// <summary>
        /// Offsets the Y values for the specified channel and harmonic by the specified
        /// offset amount.
        /// </summary>
        public void OffsetValue(int ch, int harmonic, double adjustment)
        {
            this.Instance.OffsetValue(ch, harmonic, adjustment);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel.
        /// </summary>
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch)
        {
            return this.Instance.PassedLimitCheckOnChannel(ch);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel.
        /// </summary>
        public bool PassedLimitCheckOnChannel(int ch)
        {
            return this.Instance.PassedLimitCheckOnChannel(ch);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel and harmonic index.
        /// </summary>
        public bool PassedLimitCheckOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.PassedLimitCheckOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel and harmonic index.
        /// </summary>
        public bool PassedLimitCheckOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.PassedLimitCheckOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel and harmonic index.
        /// </summary>
        public bool PassedLimitCheckOnHarmonic(InputChannelIndex ch, int harmonicIndex)
        {
            return this.Instance.PassedLimitCheckOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Get pass/fail status of test on the specified channel and harmonic index.
        /// </summary>
        public bool PassedLimitCheckOnHarmonic(int ch, int harmonicIndex)
        {
            return this.Instance.PassedLimitCheckOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel.
        /// </summary>
        public bool HasLimitOnChannel(InputChannelIndex ch)
        {
            return this.Instance.HasLimitOnChannel(ch);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel.
        /// </summary>
        public bool HasLimitOnChannel(int ch)
        {
            return this.Instance.HasLimitOnChannel(ch);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel and
        /// harmonic index.
        /// </summary>
        public bool HasLimitOnHarmonic(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.HasLimitOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel and
        /// harmonic index.
        /// </summary>
        public bool HasLimitOnHarmonic(int ch, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.HasLimitOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel and
        /// harmonic index.
        /// </summary>
        public bool HasLimitOnHarmonic(InputChannelIndex ch, int harmonicIndex)
        {
            return this.Instance.HasLimitOnHarmonic(ch, harmonicIndex);
        }

        /// <summary>
        /// Gets a value indicating whether there is any limit on the specified channel and
        /// harmonic index.
        /// </summary>
        public bool HasLimitOnHarmonic(int ch, int harmonicIndex)
        {
            return this.Instance.HasLimitOnHarmonic(ch, harmonicIndex);
        }
        #endregion
    }

    /// @}
    #endregion

    #region 'interface' APObject objects


    /// \addtogroup object_XYDistortionTraceStyleCollection XYDistortionTraceStyleCollection
    /// \ingroup topicTypesObjects
    /// @{

    /// <summary>
    /// XYDistortion trace style is a collection of ch * harm trace items with customized
    /// attributes
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYDistortionTraceStyleCollection
    {
        internal readonly IXYDistortionTraceStyleCollection Instance;
        internal XYDistortionTraceStyleCollection(IXYDistortionTraceStyleCollection instance)
        {
            this.Instance = instance;
        }

        #region Properties
        /// <summary>
        /// Get the number of traces.
        /// </summary>
        public int Count
        {
            get { return this.Instance.Count; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Get trace color by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public System.Drawing.Color GetColor(int traceIndex, int harmonicIndex)
        {
            return this.Instance.GetColor(traceIndex, harmonicIndex);
        }

        /// <summary>
        /// Set trace color by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public void SetColor(int traceIndex, int harmonicIndex, System.Drawing.Color color)
        {
            this.Instance.SetColor(traceIndex, harmonicIndex, color);
        }

        /// <summary>
        /// Get trace name by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public string GetName(int traceIndex, int harmonicIndex)
        {
            return this.Instance.GetName(traceIndex, harmonicIndex);
        }

        /// <summary>
        /// Set trace name by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public void SetName(int traceIndex, int harmonicIndex, string name)
        {
            this.Instance.SetName(traceIndex, harmonicIndex, name);
        }

        /// <summary>
        /// Get trace line style by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle GetLineStyle(int traceIndex, int harmonicIndex)
        {
            return this.Instance.GetLineStyle(traceIndex, harmonicIndex);
        }

        /// <summary>
        /// Set trace line style by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public void SetLineStyle(int traceIndex, int harmonicIndex, System.Drawing.Drawing2D.DashStyle lineStyle)
        {
            this.Instance.SetLineStyle(traceIndex, harmonicIndex, lineStyle);
        }

        /// <summary>
        /// Get trace line width by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public int GetLineWidth(int traceIndex, int harmonicIndex)
        {
            return this.Instance.GetLineWidth(traceIndex, harmonicIndex);
        }

        /// <summary>
        /// Set trace line width by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public void SetLineWidth(int traceIndex, int harmonicIndex, int lineWidth)
        {
            this.Instance.SetLineWidth(traceIndex, harmonicIndex, lineWidth);
        }

        /// <summary>
        /// Get trace visibility by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public bool GetVisible(int traceIndex, int harmonicIndex)
        {
            return this.Instance.GetVisible(traceIndex, harmonicIndex);
        }

        /// <summary>
        /// Set trace visibility by index, a trace includes a (stimulus channel, harmonic) pair
        /// </summary>
        public void SetVisible(int traceIndex, int harmonicIndex, bool visible)
        {
            this.Instance.SetVisible(traceIndex, harmonicIndex, visible);
        }

        /// <summary>
        /// Reset trace to default style
        /// </summary>
        public void ResetTraceStyle(int traceIndex, int harmonicIndex)
        {
            this.Instance.ResetTraceStyle(traceIndex, harmonicIndex);
        }
        #endregion
    }

    /// @}
    #endregion

    #region 'interface' APObject objects


    /// \addtogroup object_XyDistortionValues XyDistortionValues
    /// \ingroup topicTypesObjects
    /// @{

    /// <summary>
    /// XY distortion result values per channel and harmonic.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XyDistortionValues
    {
        internal readonly IXyDistortionValues Instance;
        internal XyDistortionValues(IXyDistortionValues instance)
        {
            this.Instance = instance;
        }

        #region Methods
        /// <summary>
        /// Get the X values for a particular channel and harmonic.
        /// </summary>
        public double[] GetXValues(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the X values for a particular channel and harmonic.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the X values for a particular channel and harmonic in the specified unit.
        /// </summary>
        public double[] GetXValues(int ch, int harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, harmonicIndex, xUnit, axis);
        }

        /// <summary>
        /// Get the X values for a particular channel and harmonic in the specified unit.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, harmonicIndex, xUnit, axis);
        }

        /// <summary>
        /// Get the X values as text for a particular channel and harmonic.
        /// </summary>
        public string[] GetXText(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the X values as text for a particular channel and harmonic.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the X values as text for a particular channel and harmonic in the specified unit.
        /// </summary>
        public string[] GetXText(int ch, int harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, harmonicIndex, xUnit, axis);
        }

        /// <summary>
        /// Get the X values as text for a particular channel and harmonic in the specified unit.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, harmonicIndex, xUnit, axis);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic.
        /// </summary>
        public double[] GetYValues(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic in the specified unit.
        /// </summary>
        public double[] GetYValues(int ch, int harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, harmonicIndex, yUnit, axis);
        }

        /// <summary>
        /// Get the Y values for a particular channel and harmonic in the specified unit.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, harmonicIndex, yUnit, axis);
        }

        /// <summary>
        /// Get the Y values as text for a particular channel and harmonic.
        /// </summary>
        public string[] GetYText(int ch, int harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the Y values as text for a particular channel and harmonic.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, harmonicIndex, axis);
        }

        /// <summary>
        /// Get the Y values as text for a particular channel and harmonic in the specified unit.
        /// </summary>
        public string[] GetYText(int ch, int harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, harmonicIndex, yUnit, axis);
        }

        /// <summary>
        /// Get the Y values as text for a particular channel and harmonic in the specified unit.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, harmonicIndex, yUnit, axis);
        }
        #endregion
    }

    /// @}
    #endregion
}
