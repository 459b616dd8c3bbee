namespace DalleVex.API {
    /// <summary>
    /// THD+N Ratio XY Graph result
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ThdNRatioXyGraph {
        /// <summary>
        /// The wrapper keeps no state of its own. Every member forwards to this one interface
        /// reference, so two wrappers around the same instance see the same settings and data.
        /// </summary>
        internal readonly global::DalleVex.API.IThdNRatioXyGraph Instance;
        /// <summary>
        /// Only this assembly can create wrappers. The reference is stored without a null check, so
        /// a null instance fails with a NullReferenceException at the first member access, not
        /// here.
        /// </summary>
        internal ThdNRatioXyGraph(global::DalleVex.API.IThdNRatioXyGraph instance) {
            // The field is readonly and set only here, so a wrapper can never be pointed at a
            // different instance after construction.
            this.Instance = instance;
        }
        /// <summary>
        /// Distortion Ratio Calculation.
        /// </summary>
        public global::DalleVex.API.DistortionRatioCalculation Calculation {
            // Calculation is declared on IThdNRatioXyGraph itself, so it needs no cast, unlike the
            // inherited members below.
            get {
                // The value comes back as the instance reports it, with no caching in the wrapper.
                return this.Instance.Calculation;
            }
            // The value goes through unchanged. Any enum or range checking happens in the wrapped
            // instance, not in this setter.
            set {
                this.Instance.Calculation = value;
            }
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The explicit cast binds the call to the IXYGraph overload set, whose members take an
            // acquisition number. The same-named members further down bind to IBaseXYGraph and
            // take none.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The int and InputChannelIndex overloads forward to separate overloads on the
            // instance. This wrapper never converts one channel form into the other.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // With no unit strings the instance chooses the units. This overload does not pass an
            // empty string for the caller.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The same as the overload above, with a plain int channel. acquisitionNumber is
            // forwarded without a range check against AcquisitionCount.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result string point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result string point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // This mirrors GetValues but yields GraphStringPoint items. The unit strings,
            // including null, are passed through untouched.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result string point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result string point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the text overload above. Nothing is formatted in the
            // wrapper.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // Without unit strings, text conversion is left to the instance's current axis units.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the overload above. The acquisition number and axis are
            // forwarded as given.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel converted to the graphs current X axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The summary says values come back in the graph's current X unit. Use the xUnit
            // overloads below to request another unit, or pass an empty string to skip conversion.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel converted to the graphs current X axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above. It reaches a distinct overload on
            // IXYGraph.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, global::DalleVex.API.VerticalAxis axis) {
            // xUnit is forwarded as is. An empty string asks for no conversion, and no other value
            // is checked here.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string xUnit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the xUnit overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // Returns X values as strings rather than doubles, for one acquisition on the chosen
            // axis.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the text overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, global::DalleVex.API.VerticalAxis axis) {
            // xUnit follows the same empty-string rule as GetXValues. The wrapper does not inspect
            // it.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string xUnit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the xUnit text overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel converted to the graphs current Y axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The Y counterpart of GetXValues. Values come in the graph's current Y unit unless a
            // yUnit overload is used.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel converted to the graphs current Y axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // yUnit is forwarded unchanged. An empty string means no conversion.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the yUnit overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(int ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // Returns Y values as strings for one acquisition and axis.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the text overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // yUnit follows the same empty-string rule as GetYValues.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(global::DalleVex.API.InputChannelIndex ch, int acquisitionNumber, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the yUnit text overload above.
            return ((global::DalleVex.API.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        /// <summary>
        /// Gets xy values for a source data index
        /// </summary>
        /// <returns>xy values as string arrays</returns>
        public global::DalleVex.API.XYValues GetData(global::DalleVex.API.SourceDataType dataType, int dataIndex) {
            // Each call builds a new XYValues around what the instance returns. Nothing is cached,
            // so repeated calls go back to the instance each time.
            return new global::DalleVex.API.XYValues(((global::DalleVex.API.IXYGraph)this.Instance).GetData(dataType, dataIndex));
        }
        /// <summary>
        /// Gets xy values for a source data index with the given number of points
        /// </summary>
        /// <returns>xy values as string arrays</returns>
        public global::DalleVex.API.XYValues GetData(global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, int pointCount) {
            // numberOfGraphPoints and pointCount are forwarded as a pair. The wrapper does not
            // check that they agree with each other.
            return new global::DalleVex.API.XYValues(((global::DalleVex.API.IXYGraph)this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        /// <summary>
        /// Determines whether the given data index has traces assigned to the specified axis.
        /// </summary>
        public bool HasDataOnAxis(global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis) {
            // The instance's answer is returned directly. dataType and dataIndex are not checked
            // against each other here.
            return ((global::DalleVex.API.IXYGraph)this.Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }
        /// <summary>
        /// Gets or sets a value indicating if the graph limits settings are equal to the settings of the first input channel limit.
        /// </summary>
        public bool TrackFirstLimitChannel {
            // The limit members come from IXYGraphWithLimits. The cast picks that interface's
            // member, not a same-named one elsewhere.
            get {
                // Reads the flag from the instance on every access. No copy is kept in the
                // wrapper.
                return ((global::DalleVex.API.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            }
            // The value is passed straight through. Whether tracking overrides limits already set
            // is up to the instance.
            set {
                ((global::DalleVex.API.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
            }
        }
        /// <summary>
        /// Gets the limit and limit settings for the specified input's lower limit.
        /// </summary>
        public global::DalleVex.API.GraphLimit LowerLimit {
            // A new GraphLimit wrapper is built on every read. Code that caches or compares the
            // returned object by reference will see distinct objects each time.
            get {
                // The wrapper does not check whether the inner limit is null. If it is, the
                // failure shows up later, when the GraphLimit is used.
                return new global::DalleVex.API.GraphLimit(((global::DalleVex.API.IXYGraphWithLimits)this.Instance).LowerLimit);
            }
        }
        /// <summary>
        /// Gets the limit and limit settings for the specified input's upper limit.
        /// </summary>
        public global::DalleVex.API.GraphLimit UpperLimit {
            // Each read builds a new GraphLimit, as with LowerLimit.
            get {
                // The upper limit for the left axis. The Right variants below cover the right
                // axis.
                return new global::DalleVex.API.GraphLimit(((global::DalleVex.API.IXYGraphWithLimits)this.Instance).UpperLimit);
            }
        }
        /// <summary>
        /// Gets the limit and limit settings for the specified input's lower limit.
        /// </summary>
        public global::DalleVex.API.GraphLimit LowerLimitRight {
            // The right axis counterpart of LowerLimit. It also returns a new wrapper per read.
            get {
                // Reads a separate member, LowerLimitRight, on the instance, not LowerLimit with
                // an axis argument.
                return new global::DalleVex.API.GraphLimit(((global::DalleVex.API.IXYGraphWithLimits)this.Instance).LowerLimitRight);
            }
        }
        /// <summary>
        /// Gets the limit and limit settings for the specified input's upper limit.
        /// </summary>
        public global::DalleVex.API.GraphLimit UpperLimitRight {
            // The right axis counterpart of UpperLimit. It also returns a new wrapper per read.
            get {
                // Reads UpperLimitRight on the instance.
                return new global::DalleVex.API.GraphLimit(((global::DalleVex.API.IXYGraphWithLimits)this.Instance).UpperLimitRight);
            }
        }
        /// <summary>
        /// Sets or gets the XY Graph failure condition.
        /// </summary>
        public global::DalleVex.API.FailureConditionType FailureCondition {
            // The failure condition is held by the instance. Reading it twice makes two calls.
            get {
                // The enum value comes back unchanged.
                return ((global::DalleVex.API.IXYGraphWithLimits)this.Instance).FailureCondition;
            }
            // The value is forwarded without validation.
            set {
                ((global::DalleVex.API.IXYGraphWithLimits)this.Instance).FailureCondition = value;
            }
        }
        /// <summary>
        /// Removes both the upper and lower limits for all input channels for both the left and right axes.
        /// </summary>
        public void ClearLimits() {
            ((global::DalleVex.API.IXYGraphWithLimits)this.Instance).ClearLimits();
        }
        /// <summary>
        /// Gets or sets a value indicating whether to show cursors on the XY Graph.
        /// </summary>
        public bool ShowCursors {
            // The cursor and axis members below come from IBaseXYGraph.
            get {
                // Reads the flag from the instance on each access.
                return ((global::DalleVex.API.IBaseXYGraph)this.Instance).ShowCursors;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }
        /// <summary>
        /// Provides access to the XY graphs delta cursor settings.
        /// </summary>
        public global::DalleVex.API.DeltaCursor DeltaCursor {
            // Each read wraps the inner delta cursor in a new DeltaCursor object.
            get {
                // No null check is made on the inner cursor before wrapping.
                return new global::DalleVex.API.DeltaCursor(((global::DalleVex.API.IBaseXYGraph)this.Instance).DeltaCursor);
            }
        }
        /// <summary>
        /// Provides access to the xy graphs primary cursor settings.
        /// </summary>
        public global::DalleVex.API.XYCursor PrimaryCursor {
            // Each read builds a new XYCursor around the primary cursor.
            get {
                // The primary and secondary cursors come from different instance members, even
                // though both use the XYCursor wrapper type.
                return new global::DalleVex.API.XYCursor(((global::DalleVex.API.IBaseXYGraph)this.Instance).PrimaryCursor);
            }
        }
        /// <summary>
        /// Provides access to the xy graphs secondary cursor settings.
        /// </summary>
        public global::DalleVex.API.XYCursor SecondaryCursor {
            // Each read builds a new XYCursor around the secondary cursor.
            get {
                // Reads SecondaryCursor on the instance.
                return new global::DalleVex.API.XYCursor(((global::DalleVex.API.IBaseXYGraph)this.Instance).SecondaryCursor);
            }
        }
        /// <summary>
        /// Provides access to the graph's left axis (primary) settings.
        /// </summary>
        public global::DalleVex.API.GraphAxis LeftAxis {
            // Each read returns a new GraphAxis. LeftAxis and RightAxis are separate from XAxis
            // and YAxis, which come from IXYGraphSettings below.
            get {
                // Reads LeftAxis through IBaseXYGraph.
                return new global::DalleVex.API.GraphAxis(((global::DalleVex.API.IBaseXYGraph)this.Instance).LeftAxis);
            }
        }
        /// <summary>
        /// Provides access to the graph's right axis (secondary) settings.
        /// </summary>
        public global::DalleVex.API.GraphAxis RightAxis {
            // Each read returns a new GraphAxis for the right axis.
            get {
                // The wrapper does not check IsRightAxisResultDefined before returning the right
                // axis.
                return new global::DalleVex.API.GraphAxis(((global::DalleVex.API.IBaseXYGraph)this.Instance).RightAxis);
            }
        }
        /// <summary>
        /// Determines whether the XY Graph's right axis is defined.
        /// </summary>
        public bool IsRightAxisResultDefined {
            // IsRightAxisResultDefined and IsRightAxisResult are separate calls to the instance.
            // The wrapper does not derive one from the other.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
            }
        }
        /// <summary>
        /// The result being displayed by the graph on the right axis.
        /// </summary>
        public global::DalleVex.API.DynamicResultGraph RightAxisResult {
            // RightAxisResult is wrapped without first checking IsRightAxisResultDefined. Check
            // that flag before relying on the returned object.
            get {
                // A new DynamicResultGraph is made per read, so reference comparisons between
                // reads never match.
                return new global::DalleVex.API.DynamicResultGraph(((global::DalleVex.API.IBaseXYGraph)this.Instance).RightAxisResult);
            }
        }
        /// <summary>
        /// Gets a value indicating whether the view type is a result displayed on the right axis.
        /// </summary>
        public bool IsRightAxisResult {
            // The flag comes from the instance. Its relation to RightAxisResult is not enforced
            // here.
            get {
                // Reads IsRightAxisResult on each access.
                return ((global::DalleVex.API.IBaseXYGraph)this.Instance).IsRightAxisResult;
            }
        }
        /// <summary>
        /// Vertical Axis Type(Left or Right)
        /// </summary>
        public global::DalleVex.API.VerticalAxis VerticalAxisType {
            // Read-only here. The axis type cannot be changed through this wrapper.
            get {
                // Reads VerticalAxisType through IBaseXYGraph.
                return ((global::DalleVex.API.IBaseXYGraph)this.Instance).VerticalAxisType;
            }
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(global::DalleVex.API.InputChannelIndex ch, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // This group binds to IBaseXYGraph. It has the same names as the IXYGraph group above
            // but no acquisitionNumber, so the two groups differ in arity or parameter types and
            // do not collide.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the overload above, bound to IBaseXYGraph.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // No unit strings are given, so the instance's current units apply.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of graph result points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result points</returns>
        public global::DalleVex.API.GraphPoint[] GetValues(int ch, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result string point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result string point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(global::DalleVex.API.InputChannelIndex ch, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // Text points from IBaseXYGraph. The unit strings are forwarded unchanged.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="xUnit">PrimaryUnit value to use for graph result string point X axis values, or an empty string to not convert the unit.</param>
        /// <param name="yUnit">PrimaryUnit value to use for graph result string point Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // Without unit strings, text follows the instance's current units.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetText(ch, axis);
        }
        /// <summary>
        /// Gets an array of graph result string points for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of graph result string points</returns>
        public global::DalleVex.API.GraphStringPoint[] GetText(int ch, global::DalleVex.API.VerticalAxis axis) {
            // The int channel form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetText(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel converted to the graphs current X axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(int ch, global::DalleVex.API.VerticalAxis axis) {
            // The base overload, with no acquisition number. An int channel with a string unit
            // picks the overload below, because a string argument cannot bind to the int
            // acquisition parameter.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit is forwarded unchanged. An empty string means no conversion.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel converted to the graphs current X axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input</returns>
        public double[] GetXValues(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(int ch, global::DalleVex.API.VerticalAxis axis) {
            // Returns X values as strings, with no acquisition number.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXText(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit follows the same empty-string rule as GetXValues.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the text overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXText(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis string representation values for the given input</returns>
        public string[] GetXText(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit text overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel converted to the graphs current Y axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(int ch, global::DalleVex.API.VerticalAxis axis) {
            // The base Y counterpart of GetXValues, with no acquisition number.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit is forwarded unchanged. An empty string means no conversion.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel converted to the graphs current Y axis unit.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input</returns>
        public double[] GetYValues(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(int ch, global::DalleVex.API.VerticalAxis axis) {
            // Returns Y values as strings, with no acquisition number.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYText(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit follows the same empty-string rule as GetYValues.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the text overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYText(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis get string representation values for the graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis string representation values for the given input</returns>
        public string[] GetYText(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit text overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input for all trace scans</returns>
        public double[] GetAllXValues(int ch, global::DalleVex.API.VerticalAxis axis) {
            // Unlike the acquisitionNumber overloads, no single scan is chosen here. Per the
            // summary, the values span all trace scans.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input for all trace scans</returns>
        public double[] GetAllXValues(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit is forwarded unchanged. An empty string means no conversion.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of X axis values for the given input for all trace scans</returns>
        public double[] GetAllXValues(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of X axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result X axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of X axis values for the given input for all trace scans</returns>
        public double[] GetAllXValues(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input for all trace scans</returns>
        public double[] GetAllYValues(int ch, global::DalleVex.API.VerticalAxis axis) {
            // The Y counterpart of GetAllXValues, spanning all trace scans.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input for all trace scans</returns>
        public double[] GetAllYValues(int ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // unit is forwarded unchanged. An empty string means no conversion.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <returns>An array of Y axis values for the given input for all trace scans</returns>
        public double[] GetAllYValues(global::DalleVex.API.InputChannelIndex ch, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
        }
        /// <summary>
        /// Gets an array of Y axis values for the provided channel over all trace scan counts.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="unit">PrimaryUnit value to use for graph result Y axis values, or an empty string to not convert the unit.</param>
        /// <returns>An array of Y axis values for the given input for all trace scans</returns>
        public double[] GetAllYValues(global::DalleVex.API.InputChannelIndex ch, string unit, global::DalleVex.API.VerticalAxis axis) {
            // The InputChannelIndex form of the unit overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file with the provided export specification name.
        /// </summary>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        /// <param name="exportSpecification">The name of export specification to use while exporting data.</param>
        /// <param name="selectedChannels">An array describing selected input channels to include in the export. A true value for a particular channel in the array means to include that channel in the export, while a false value for that channel means to exclude that channel.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, global::DalleVex.API.SourceDataType dataType, int dataIndex) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file with the provided export specification name.
        /// </summary>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        /// <param name="exportSpecification">The name of export specification to use while exporting data.</param>
        /// <param name="selectedChannels">An array describing selected input channels to include in the export. A true value for a particular channel in the array means to include that channel in the export, while a false value for that channel means to exclude that channel.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file with the provided export specification name.
        /// </summary>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        /// <param name="exportSpecification">The name of export specification to use while exporting data.</param>
        /// <param name="selectedChannels">An array describing selected input channels to include in the export. A true value for a particular channel in the array means to include that channel in the export, while a false value for that channel means to exclude that channel.</param>
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis, bool append) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }
        /// <summary>
        /// Toggles the visibility of the specified input on the XY Graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="visible">A value indicating whether to show the input to display on the graph</param>
        public void SetChannelVisible(global::DalleVex.API.InputChannelIndex ch, bool visible) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Toggles the visibility of the specified input on the XY Graph.
        /// </summary>
        /// <param name="ch">Input channel</param>
        /// <param name="visible">A value indicating whether to show the input to display on the graph</param>
        public void SetChannelVisible(int ch, bool visible) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Gets a value indicating whether the specified input on the graph is visible or not.
        /// </summary>
        /// <param name="ch">Input channel index to get the visibility for.</param>
        public bool GetChannelVisible(global::DalleVex.API.InputChannelIndex ch) {
            // Visibility is read from the instance each time. The wrapper keeps no record of
            // earlier SetChannelVisible calls.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }
        /// <summary>
        /// Gets a value indicating whether the specified input on the graph is visible or not.
        /// </summary>
        /// <param name="ch">Input channel index to get the visibility for.</param>
        public bool GetChannelVisible(int ch) {
            // The int channel form of the overload above.
            return ((global::DalleVex.API.IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }
        /// <summary>
        /// Defines the right axis result as the result type specified using the overall input
        /// result since no input is specified.
        /// </summary>
        /// <param name="resultType">The result type to define to show on the XY Graph's right axis.</param>
        public void DefineRightAxisResult(global::DalleVex.API.MeasurementResultType resultType) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);
        }
        /// <summary>
        /// Defines the right axis result as the result type specified for the given audio input range.
        /// </summary>
        /// <param name="resultType">The result type to define to show on the XY Graph's right axis.</param>
        /// <param name="input">The input's audio input range to define the result with.</param>
        public void DefineRightAxisResult(global::DalleVex.API.MeasurementResultType resultType, global::DalleVex.API.TelviRixInputSelection input) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);
        }
        /// <summary>
        /// Clears the secondary result setting of the XY Graph.
        /// </summary>
        public void ClearRightAxisResult() {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).ClearRightAxisResult();
        }
        /// <summary>
        /// Defines the right axis result to display as a derived result of the specified
        /// source result type, using the overall input result since no input is specified.
        /// </summary>
        public void DefineDerivedRightAxisResult(global::DalleVex.API.MeasurementResultType sourceResultType, global::DalleVex.API.MeasurementResultType derivedResultType) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        /// <summary>
        /// Defines the right axis result to display as a derived result of the specified
        /// source result type and the audio input range.
        /// </summary>
        public void DefineDerivedRightAxisResult(global::DalleVex.API.MeasurementResultType sourceResultType, global::DalleVex.API.TelviRixInputSelection sourceResultInput, global::DalleVex.API.MeasurementResultType derivedResultType) {
            ((global::DalleVex.API.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }
        /// <summary>
        /// Gets the graph's horizontal axis settings.
        /// </summary>
        public global::DalleVex.API.GraphAxis XAxis {
            // XAxis and YAxis come from IXYGraphSettings, apart from LeftAxis and RightAxis on
            // IBaseXYGraph.
            get {
                // A new GraphAxis is built on every read.
                return new global::DalleVex.API.GraphAxis(((global::DalleVex.API.IXYGraphSettings)this.Instance).XAxis);
            }
        }
        /// <summary>
        /// Gets the graph's vertical axis settings.
        /// </summary>
        public global::DalleVex.API.GraphAxis YAxis {
            // A new GraphAxis is built on every read.
            get {
                // Reads YAxis through IXYGraphSettings.
                return new global::DalleVex.API.GraphAxis(((global::DalleVex.API.IXYGraphSettings)this.Instance).YAxis);
            }
        }
        /// <summary>
        /// Gets or sets whether the XY graph legend is visible or not.
        /// </summary>
        public bool LegendVisible {
            // The display flags below come from IXYGraphSettings.
            get {
                // Reads the flag from the instance on each access.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).LegendVisible;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }
        /// <summary>
        /// Gets or sets whether markers are being drawn on the XY graph.
        /// </summary>
        public bool ShowMarkers {
            // Reads and writes go straight to the instance.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowMarkers;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }
        /// <summary>
        /// Gets or sets whether X axis labels are drawn on the XY graph.
        /// </summary>
        public bool ShowXLabels {
            // Reads and writes go straight to the instance.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowXLabels;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }
        /// <summary>
        /// Gets or sets whether Y axis labels are drawn on the XY graph.
        /// </summary>
        public bool ShowYLabels {
            // Reads and writes go straight to the instance.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowYLabels;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }
        /// <summary>
        /// Gets or sets whether to display the XY graph's limit failure or pass indicators.
        /// </summary>
        public global::DalleVex.API.ShowIndicatorsType ShowIndicators {
            // ShowIndicatorsType is an enum here, not a bool like the other display flags.
            get {
                // The value is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowIndicators;
            }
            // The value is forwarded without validation.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).ShowIndicators = value;
            }
        }
        /// <summary>
        /// Gets a value indicating how many trace scans that includes data are being displayed by the XY graph.
        /// </summary>
        public int AcquisitionCount {
            // Read-only. Acquisition numbers passed to the overloads above are not checked against
            // this count by the wrapper.
            get {
                // Each read asks the instance again.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).AcquisitionCount;
            }
        }
        /// <summary>
        /// Gets or sets the number of data points to show for traces.
        /// </summary>
        public global::DalleVex.API.NumberOfGraphPoints NumberOfDataPoints {
            // Per the summary of NumberOfDataPointsCount, that count only applies when this is set
            // to UserDefined.
            get {
                // The value is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).NumberOfDataPoints;
            }
            // The value is forwarded unchanged. The two point settings can be set in either order
            // through this wrapper.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).NumberOfDataPoints = value;
            }
        }
        /// <summary>
        /// Gets or sets the requested number of data points to show for traces if <see cref="P:API.NumberOfDataPoints" /> is set to <see cref="F:API.NumberOfDataPoints.UserDefined" />.
        /// </summary>
        public int NumberOfDataPointsCount {
            // This count is meaningful only under the UserDefined point setting, per the summary.
            get {
                // The value is returned as the instance reports it.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            }
            // The value is forwarded with no range check. Zero or negative counts reach the
            // instance as given.
            set {
                ((global::DalleVex.API.IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }
        /// <summary>
        /// Gets the number of channels shown by the XY Graph
        /// </summary>
        public int ChannelCount {
            // ChannelCount and ChannelNames are two separate calls to the instance. Nothing here
            // keeps them in step with each other.
            get {
                // Each read asks the instance again.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ChannelCount;
            }
        }
        /// <summary>
        /// Gets an array of all of the shown channel names.
        /// </summary>
        public string[] ChannelNames {
            // The array comes straight from the instance.
            get {
                // Reads ChannelNames through IXYGraphSettings.
                return ((global::DalleVex.API.IXYGraphSettings)this.Instance).ChannelNames;
            }
        }
        /// <summary>
        /// Fits the data currently shown by graph into view.
        /// </summary>
        public void FitDataToView() {
            ((global::DalleVex.API.IXYGraphSettings)this.Instance).FitDataToView();
        }
        /// <summary>
        /// Gets a collection of all of the traces that are trace types at the specified data index.
        /// </summary>
        public global::DalleVex.API.XYTraceStyleCollection GetTraceStyles(global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis) {
            // Each call builds a new XYTraceStyleCollection. dataType, dataIndex and axis are
            // forwarded unchecked.
            return new global::DalleVex.API.XYTraceStyleCollection(((global::DalleVex.API.IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));
        }
        /// <summary>
        /// Clears data from the XY graph at the specified index.
        /// </summary>
        /// <param name="index">The index to clear data from. Or -1 to remove all traces.</param>
        public void ClearData(int index) {
            ((global::DalleVex.API.IXYGraphSettings)this.Instance).ClearData(index);
        }
        /// <summary>
        /// Clears data from the XY graph of the specified data type at the specified index.
        /// </summary>
        /// <param name="dataType">The data type to clear.</param>
        /// <param name="index">The index to clear data from. Or -1 to remove all traces.</param>
        public void ClearData(global::DalleVex.API.SourceDataType dataType, int index) {
            ((global::DalleVex.API.IXYGraphSettings)this.Instance).ClearData(dataType, index);
        }
        /// <summary>
        /// Gets the SourceDataType for the data the XY Graph is showing at the specified index
        /// </summary>
        /// <param name="index">The index to get the data type from.</param>
        public global::DalleVex.API.SourceDataType GetDataType(int index) {
            // GetDataType and GetDataIndex map one graph position to a pair. For graph position 2,
            // GetDataType(2) and GetDataIndex(2) give the dataType and dataIndex that GetData and
            // ClearData(dataType, index) expect.
            return ((global::DalleVex.API.IXYGraphSettings)this.Instance).GetDataType(index);
        }
        /// <summary>
        /// Gets the index of the data type that is being shown at the provided XY Graph index
        /// </summary>
        public int GetDataIndex(int index) {
            // The return value is an index within its data type, not a graph position. It is only
            // meaningful together with GetDataType for the same index.
            return ((global::DalleVex.API.IXYGraphSettings)this.Instance).GetDataIndex(index);
        }
        /// <summary>
        /// Gets a value indicating whether the view type is displayed or not.
        /// </summary>
        public bool IsVisible {
            // The members from here to SetZoomPanToOriginal come from IGraph.
            get {
                // Reads IsVisible on each access.
                return ((global::DalleVex.API.IGraph)this.Instance).IsVisible;
            }
        }
        /// <summary>
        /// Provides access to the graphs title settings.
        /// </summary>
        public global::DalleVex.API.GraphTitle Title {
            // A new GraphTitle is built on every read.
            get {
                // Reads Title through IGraph.
                return new global::DalleVex.API.GraphTitle(((global::DalleVex.API.IGraph)this.Instance).Title);
            }
        }
        /// <summary>
        /// Gets the current result for this sequence view type.
        /// </summary>
        public global::DalleVex.API.DynamicResultGraph Result {
            // A new DynamicResultGraph is built on every read.
            get {
                // Reads Result through IGraph.
                return new global::DalleVex.API.DynamicResultGraph(((global::DalleVex.API.IGraph)this.Instance).Result);
            }
        }
        /// <summary>
        /// Gets the selected input for the graph to calculate the result. An
        /// invalid TelviRixInputSelection is returned if there are no outputs or
        /// if this sequence view type represents a data-type.
        /// </summary>
        public global::DalleVex.API.TelviRixInputSelection Input {
            // Per the summary, the returned selection can be invalid. Check it before use, because
            // the wrapper does not.
            get {
                // The value is returned as the instance reports it.
                return ((global::DalleVex.API.IGraph)this.Instance).Input;
            }
        }
        /// <summary>
        /// Gets an array of all available derived result types.
        /// </summary>
        public global::DalleVex.API.MeasurementResultType[] DerivedResultTypes {
            // DerivedResultTypes and DerivedResultTypeNames are two calls. The wrapper does not
            // pair them up.
            get {
                // The array comes straight from the instance.
                return ((global::DalleVex.API.IGraph)this.Instance).DerivedResultTypes;
            }
        }
        /// <summary>
        /// Gets an array of all available derived result names.
        /// </summary>
        public string[] DerivedResultTypeNames {
            // These names are what AddDerivedResult(string) accepts, per the string overload
            // below.
            get {
                // The array comes straight from the instance.
                return ((global::DalleVex.API.IGraph)this.Instance).DerivedResultTypeNames;
            }
        }
        /// <summary>
        /// Gets the time that the last measurement was performed.
        /// </summary>
        public global::System.DateTime TimeStamp {
            // The timestamp is read from the instance on each access.
            get {
                // Reads TimeStamp through IGraph.
                return ((global::DalleVex.API.IGraph)this.Instance).TimeStamp;
            }
        }
        /// <summary>
        /// Gets the last message for this sequence view type.
        /// </summary>
        public string Message {
            // The message is read from the instance on each access.
            get {
                // Reads Message through IGraph.
                return ((global::DalleVex.API.IGraph)this.Instance).Message;
            }
        }
        /// <summary>
        /// Activates the docked window corresponding to this result. This action closes the sequence fullscreen window if it is currently open and selects the window tab corresponding to this result.
        /// </summary>
        /// <remarks>In order to call this function, the graph window must be docked.</remarks>
        public void Show() {
            ((global::DalleVex.API.IGraph)this.Instance).Show();
        }
        /// <summary>
        /// Saves an image of the graph to the specified file.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// - Bmp
        /// - Emf (Enhanced Metafile)
        /// - Png
        /// - Jpeg
        /// - Tiff
        /// </remarks>
        /// <param name="filename">The name of the file to save the graph image to.</param>
        /// <param name="type">The type of image file to save the graph as.</param>
        public void Save(string filename, global::DalleVex.API.GraphImageType type) {
            ((global::DalleVex.API.IGraph)this.Instance).Save(filename, type);
        }
        /// <summary>
        /// Saves an image of the graph to the specified file with the provided size.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// - Bmp
        /// - Emf (Enhanced Metafile)
        /// - Png
        /// - Jpeg
        /// - Tiff
        /// </remarks>
        /// <param name="filename">The name of the file to save the graph image to.</param>
        /// <param name="type">The type of image file to save the graph as.</param>
        /// <param name="width">The width size, in pixels, of the output graph image.</param>
        /// <param name="height">The height size, in pixels, of the output graph image.</param>
        public void Save(string filename, global::DalleVex.API.GraphImageType type, int width, int height) {
            ((global::DalleVex.API.IGraph)this.Instance).Save(filename, type, width, height);
        }
        /// <summary>
        /// Exports the view type to a report within the specified file name.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// HTML - "graph.htm"
        /// MHT - "graph.mht"
        /// </remarks>
        /// <param name="fileName">The name of the file to export the report data to.</param>
        /// <param name="format">The file format to export the result object data to.</param>
        public void SaveReport(string fileName, global::DalleVex.API.ReportExportFormat format) {
            ((global::DalleVex.API.IGraph)this.Instance).SaveReport(fileName, format);
        }
        /// <summary>
        /// Copies an image of the graph to the system clipboard.
        /// </summary>
        public void CopyToClipboard() {
            ((global::DalleVex.API.IGraph)this.Instance).CopyToClipboard();
        }
        /// <summary>
        /// Adds a derived result to the sequence in FenmeVio, prior to measurement. Derived results are automatically calculated only when data for the result's parent is measured successfully.
        /// </summary>
        public global::DalleVex.API.Graph AddDerivedResult(global::DalleVex.API.MeasurementResultType derivedResultType) {
            // The result is wrapped as a general Graph, not a ThdNRatioXyGraph, so XY-specific
            // members are not reachable through it.
            return new global::DalleVex.API.Graph(((global::DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultType));
        }
        /// <summary>
        /// Adds a derived result to the sequence in FenmeVio, prior to measurement. Derived results are automatically calculated only when data for the result's parent is measured successfully.
        /// </summary>
        public global::DalleVex.API.Graph AddDerivedResult(string derivedResultTypeName) {
            // The name form of the overload above. The string goes to the instance unchecked.
            return new global::DalleVex.API.Graph(((global::DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Sets the zoom and pan on all axis to their original settings
        /// </summary>
        public void SetZoomPanToOriginal() {
            ((global::DalleVex.API.IGraph)this.Instance).SetZoomPanToOriginal();
        }
        /// <summary>
        /// Gets or sets the unique identifying name of this sequence result.
        /// </summary>
        public string Name {
            // The sequence membership members below come from ISequenceResultGraph.
            get {
                // Reads Name on each access.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Name;
            }
            // The name is forwarded unchanged. Any uniqueness rule is applied by the instance, not
            // here.
            set {
                ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Name = value;
            }
        }
        /// <summary>
        /// Determines whether this is a valid item that is able to reside within a sequence.
        /// </summary>
        public bool IsValid {
            // Reads IsValid on each access.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsValid;
            }
        }
        /// <summary>
        /// Gets the MeasurementResultType for this sequence view type.
        /// </summary>
        public global::DalleVex.API.MeasurementResultType ViewType {
            // Reads ViewType through ISequenceResultGraph.
            get {
                // The value is returned as the instance reports it.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).ViewType;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the result should be used to calculate sequence failures.
        /// </summary>
        public bool Checked {
            // Per the summary, this flag decides whether the result counts toward sequence
            // failures.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Checked;
            }
            // The value is forwarded unchanged.
            set {
                ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Checked = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this result is a source result.
        /// </summary>
        public bool IsSource {
            // IsSource and IsDerived are separate calls to the instance. The wrapper does not
            // derive one from the other.
            get {
                // Reads IsSource through ISequenceResultGraph.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsSource;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this result is a derived result.
        /// </summary>
        public bool IsDerived {
            // Reads IsDerived through ISequenceResultGraph.
            get {
                // The flag is returned as the instance reports it.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsDerived;
            }
        }
        /// <summary>
        /// Determines whether the view is currently docked.
        /// </summary>
        public bool IsDocked {
            // Show requires a docked window, per its remarks, so check this flag or call Dock
            // first.
            get {
                // Reads IsDocked through IDockableWindowBase.
                return ((global::DalleVex.API.IDockableWindowBase)this.Instance).IsDocked;
            }
        }
        /// <summary>
        /// Docks the view.
        /// </summary>
        public void Dock() {
            ((global::DalleVex.API.IDockableWindowBase)this.Instance).Dock();
        }
        /// <summary>
        /// Undocks the view.
        /// </summary>
        public void Undock() {
            ((global::DalleVex.API.IDockableWindowBase)this.Instance).Undock();
        }
        /// <summary>
        /// Gets a list of configured XY graph export specifications that can be exported using the ExportData function.
        /// </summary>
        public string[] ExportDataSpecifications {
            // These names are the valid values for ExportSpecification and for the
            // exportSpecification arguments of ExportData.
            get {
                // The array comes straight from the instance.
                return ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportDataSpecifications;
            }
        }
        /// <summary>
        /// Gets or sets the current XY graph export specification name.
        /// </summary>
        public string ExportSpecification {
            // The ExportData overloads without an exportSpecification argument use this name, per
            // their remarks. Set it before calling them.
            get {
                // Reads ExportSpecification through IXYGraphExport.
                return ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportSpecification;
            }
            // The name is forwarded unchecked against ExportDataSpecifications.
            set {
                ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }
        /// <summary>
        /// Adds a new XY graph export specification to the available list of Export Specification names.
        /// </summary>
        /// <returns>A new XyDataExportSpecification instance that can be readied for export</returns>
        public global::DalleVex.API.XyDataExportSpecification CreateExportSpecification() {
            // Each call asks the instance for a new specification and wraps it in a new
            // XyDataExportSpecification.
            return new global::DalleVex.API.XyDataExportSpecification(((global::DalleVex.API.IXYGraphExport)this.Instance).CreateExportSpecification());
        }
        /// <summary>
        /// Exports the XY graph data to the specified file.
        /// </summary>
        /// <remarks>
        /// Exports the data using the graph's current export specification name. To export data to a specific export specification name, first set the ExportSpecification name and then call ExportData.
        /// </remarks>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        public void ExportData(string fileName, string xUnit, string yUnit) {
            ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file.
        /// </summary>
        /// <remarks>
        /// Exports the data using the graph's current export specification name. To export data to a specific export specification name, first set the ExportSpecification name and then call ExportData.
        /// </remarks>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, global::DalleVex.API.SourceDataType dataType, int dataIndex) {
            ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file.
        /// </summary>
        /// <remarks>
        /// Exports the data using the graph's current export specification name. To export data to a specific export specification name, first set the ExportSpecification name and then call ExportData.
        /// </remarks>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis) {
            ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        /// <summary>
        /// Exports the XY graph data to the specified file.
        /// </summary>
        /// <remarks>
        /// Exports the data using the graph's current export specification name. To export data to a specific export specification name, first set the ExportSpecification name and then call ExportData.
        /// </remarks>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, global::DalleVex.API.SourceDataType dataType, int dataIndex, global::DalleVex.API.VerticalAxis axis, bool append) {
            ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        /// <summary>
        /// Loads an existing export specification.
        /// </summary>
        /// <param name="fileName">Specifies the path and file name of an existing support file (*.asyx) that will be loaded.</param>
        /// <param name="replaceIfExists">If an export specification exists in memory with the same name specified it will be replace by the item being loaded, otherwise the loaded export specification will be renamed if a duplicate exists in memory.</param>
        /// <returns>An XyDataExportSpecification instance</returns>
        public global::DalleVex.API.XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
            // replaceIfExists decides between replacing a same-named specification and renaming
            // the loaded one. The result is wrapped in a new object.
            return new global::DalleVex.API.XyDataExportSpecification(((global::DalleVex.API.IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// Exports the XY graph data to the specified file.
        /// </summary>
        /// <param name="fileName">The file name to export the XY graph data to.</param>
        /// <param name="exportSpecification">Specifies the name of the export specification to use while exporting data. Or use <see cref="P:API.XyGraph.ExportSpecification" /> property to first set the desired export specification name, and then call ExportData.</param>
        public void ExportData(string fileName, string exportSpecification) {
            ((global::DalleVex.API.IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
        }
        /// <summary>
        /// Creates a new XYData object to be used when importing data
        /// </summary>
        /// <param name="yUnit">The unit of the Y values for the data being set</param>
        /// <param name="xUnit">The unit of the X values for the data being set</param>
        public global::DalleVex.API.XYImportData CreateImportDataObject(string xUnit, string yUnit) {
            // Note the argument order: xUnit then yUnit, though the param tags list yUnit first.
            // The returned XYImportData is what ImportData later unwraps through its Instance
            // field. A null argument there throws NullReferenceException in this wrapper before
            // the instance is reached.
            return new global::DalleVex.API.XYImportData(((global::DalleVex.API.IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
        }
        /// <summary>
        /// Sets the XY data to be held in the associated ResultObject
        /// </summary>
        /// <param name="importData">The importdata to write to the ResultObject</param>
        public void ImportData(global::DalleVex.API.XYImportData importData) {
            ((global::DalleVex.API.IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
        }
        /// <summary>
        /// Defines the arrayData that can be imported using the associated XYGraph
        /// </summary>
        /// <param name="fileName">The fileName containing archived data to be imported</param>
        public void ImportData(string fileName, global::DalleVex.API.VerticalAxis axis) {
            ((global::DalleVex.API.IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
        }
    }
}
