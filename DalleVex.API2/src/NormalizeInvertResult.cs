using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class NormalizeInvertResult
    {
        internal readonly INormalizeInvertResult Instance;

        internal NormalizeInvertResult(INormalizeInvertResult instance) {
            Instance = instance;
        }
        
        public NormalizationMode Mode {
            get {
                return Instance.Mode;
            }
            set {
                Instance.Mode = value;
            }
        }
        
        public DoubleSetting Reference {
            get {
                return new DoubleSetting(Instance.Reference);
            }
        }
        
        /// <summary>
        /// Retrieves a matrix of points from the graph. The first column will contain the X values for the trace points, and the second column will contain the Y values.
        /// This method can be used to pass data back to other software (such as Microsoft Excel™).
        /// X, Y and Z can be expressed in the following units, based on the particular graph type:
        /// V: volts
        /// mV: millivolts
        /// ÂµV: microvolts
        /// dBV: Power relative to 1V (10*log), or level relative to 1V amplitude (20*log)
        /// dBu: Power relative to 0.774596669241483V (10*log), or level relative to 0.774596669241483V amplitude (20*log)
        /// dBm600: Power relative to 0.001W when impedance is 600 &#8486; (10*log), or relative to 0.775V amplitude when impedance is 600 &#8486; (20*log)
        /// W: Watts
        /// mW: Power relative to 0.001W (10*log)
        /// Hz: Hertz
        /// kHz: kilohertz
        /// s: seconds
        /// ms: milliseconds
        /// Âµs: microseconds
        /// Bits: Calculates number of bits where 1.0E-004 % (-180 dB) is 16 bits and 0.0015625 % (-176 dB) is 20 bits
        /// % (FS): percentage of full scale
        /// % (XrmsFS): percentage of full scale, relative to overall RMS result
        /// % (XvrmsFS): percentage of full scale, relative to overall volts RMS result
        /// FS: full scale
        /// Vout: volts
        ///
        /// Arbitrary damping factors:
        /// R8
        /// R33
        /// R40
        /// R600
        /// 6dB/Oct
        /// 8dB/Oct
        /// 10dB/Oct
        ///
        /// Arbitrary ratio in square brackets:
        /// [value1/value2]
        /// </summary>
        /// <param name="xUnit">Specifies the X unit type.</param>
        /// <param name="yUnit">Specifies the Y unit type.</param>
        /// <returns>Returns a matrix of points from the graph. </returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Retrieves a matrix of points from the graph. The first column will contain the X values for the trace points, and the second column will contain the Y values.
        /// This method can be used to pass data back to other software (such as Microsoft Excel™).
        /// X, Y and Z can be expressed in the following units, based on the particular graph type:
        /// V: volts
        /// mV: millivolts
        /// ÂµV: microvolts
        /// dBV: Power relative to 1V (10*log), or level relative to 1V amplitude (20*log)
        /// dBu: Power relative to 0.774596669241483V (10*log), or level relative to 0.774596669241483V amplitude (20*log)
        /// dBm600: Power relative to 0.001W when impedance is 600 &#8486; (10*log), or relative to 0.775V amplitude when impedance is 600 &#8486; (20*log)
        /// W: Watts
        /// mW: Power relative to 0.001W (10*log)
        /// Hz: Hertz
        /// kHz: kilohertz
        /// s: seconds
        /// ms: milliseconds
        /// Âµs: microseconds
        /// Bits: Calculates number of bits where 1.0E-004 % (-180 dB) is 16 bits and 0.0015625 % (-176 dB) is 20 bits
        /// % (FS): percentage of full scale
        /// % (XrmsFS): percentage of full scale, relative to overall RMS result
        /// % (XvrmsFS): percentage of full scale, relative to overall volts RMS result
        /// FS: full scale
        /// Vout: volts
        ///
        /// Arbitrary damping factors:
        /// R8
        /// R33
        /// R40
        /// R600
        /// 6dB/Oct
        /// 8dB/Oct
        /// 10dB/Oct
        ///
        /// Arbitrary ratio in square brackets:
        /// [value1/value2]
        /// </summary>
        /// <param name="xUnit">Specifies the X unit type.</param>
        /// <param name="yUnit">Specifies the Y unit type.</param>
        /// <returns>Returns a matrix of points from the graph. </returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <overloads>
        /// <summary>
        /// Retrieves a matrix of points from the graph. The first column will contain the X values for the trace points, and the second column will contain the Y values.
        /// This method can be used to pass data back to other software (such as Microsoft Excel™).
        /// </summary>
        /// </overloads>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }
        
        /// <overloads>
        /// <summary>
        /// Retrieves a matrix of points from the graph. The first column will contain the X values for the trace points, and the second column will contain the Y values.
        /// This method can be used to pass data back to other software (such as Microsoft Excel™).
        /// </summary>
        /// </overloads>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>
        /// Returns all text values for all points along the graph's trace.
        /// X and Y can be expressed in the following units, based on the particular graph type:
        /// V: volts
        /// mV: millivolts
        /// ÂµV: microvolts
        /// dBV: Power relative to 1V (10*log), or level relative to 1V amplitude (20*log)
        /// dBu: Power relative to 0.774596669241483V (10*log), or level relative to 0.774596669241483V amplitude (20*log)
        /// dBm600: Power relative to 0.001W when impedance is 600 &#8486; (10*log), or relative to 0.775V amplitude when impedance is 600 &#8486; (20*log)
        /// W: Watts
        /// mW: Power relative to 0.001W (10*log)
        /// Hz: Hertz
        /// kHz: kilohertz
        /// s: seconds
        /// ms: milliseconds
        /// Âµs: microseconds
        /// Bits: Calculates number of bits where 1.0E-004 % (-180 dB) is 16 bits and 0.0015625 % (-176 dB) is 20 bits
        /// % (FS): percentage of full scale
        /// % (XrmsFS): percentage of full scale, relative to overall RMS result
        /// % (XvrmsFS): percentage of full scale, relative to overall volts RMS result
        /// FS: full scale
        /// Vout: volts
        ///
        /// Arbitrary damping factors:
        /// R8
        /// R33
        /// R40
        /// R600
        /// 6dB/Oct
        /// 8dB/Oct
        /// 10dB/Oct
        ///
        /// Arbitrary ratio in square brackets:
        /// [value1/value2]
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <summary>
        /// Returns all text values for all points along the graph's trace.
        /// X and Y can be expressed in the following units, based on the particular graph type:
        /// V: volts
        /// mV: millivolts
        /// ÂµV: microvolts
        /// dBV: Power relative to 1V (10*log), or level relative to 1V amplitude (20*log)
        /// dBu: Power relative to 0.774596669241483V (10*log), or level relative to 0.774596669241483V amplitude (20*log)
        /// dBm600: Power relative to 0.001W when impedance is 600 &#8486; (10*log), or relative to 0.775V amplitude when impedance is 600 &#8486; (20*log)
        /// W: Watts
        /// mW: Power relative to 0.001W (10*log)
        /// Hz: Hertz
        /// kHz: kilohertz
        /// s: seconds
        /// ms: milliseconds
        /// Âµs: microseconds
        /// Bits: Calculates number of bits where 1.0E-004 % (-180 dB) is 16 bits and 0.0015625 % (-176 dB) is 20 bits
        /// % (FS): percentage of full scale
        /// % (XrmsFS): percentage of full scale, relative to overall RMS result
        /// % (XvrmsFS): percentage of full scale, relative to overall volts RMS result
        /// FS: full scale
        /// Vout: volts
        ///
        /// Arbitrary damping factors:
        /// R8
        /// R33
        /// R40
        /// R600
        /// 6dB/Oct
        /// 8dB/Oct
        /// 10dB/Oct
        ///
        /// Arbitrary ratio in square brackets:
        /// [value1/value2]
        /// </summary>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
        }
        
        /// <overloads>
        /// <summary>
        /// Returns all text values for all points along the graph's trace.
        /// </summary>
        /// </overloads>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }
        
        /// <overloads>
        /// <summary>
        /// Returns all text values for all points along the graph's trace.
        /// </summary>
        /// </overloads>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the graph's default X units.</summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the graph's default X units.</summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="xUnit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the graph's default X units.</summary>
        /// </overloads>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="xUnit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>Retrieves only the X values of the point matrix. Returns values in the graph's default X units.</summary>
        /// </overloads>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <overloads>
        /// <summary>Retrieve the textual values of the points found along the graph's X origin.</summary>
        /// </overloads>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }
        
        /// <overloads>
        /// <summary>Retrieve the textual values of the points found along the graph's X origin.</summary>
        /// </overloads>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
        }
        
        /// <overloads>
        /// <summary>Retrieve the textual values of the points found along the graph's X origin.</summary>
        /// </overloads>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <overloads>
        /// <summary>Retrieve the textual values of the points found along the graph's X origin.</summary>
        /// </overloads>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the graph's default Y units.</summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the graph's default Y units.</summary>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="yUnit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the graph's default Y units.</summary>
        /// </overloads>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="yUnit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>Retrieves only the Y values of the point matrix. Returns values in the graph's default Y units.</summary>
        /// </overloads>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix as text. Returns values in the graph's default Y units.</summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix as text. Returns values in the graph's default Y units.</summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix as text. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="yUnit">Specifies the unit type.</param>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        
        /// <summary>Retrieves only the Y values of the point matrix as text. Returns values in the specified unit (without reloading or resending data back to the Audio Analyzer).</summary>
        /// <param name="yUnit">Specifies the unit type.</param>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
        }
        
        public XYValues GetData(SourceDataType dataType, int dataIndex) {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
        }
        
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) {
            return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }
        
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
        }
        
        public bool TrackFirstLimitChannel {
            get {
                return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
            }
            set {
                ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
            }
        }
        
        public GraphLimit LowerLimit {
            get {
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
            }
        }
        
        public GraphLimit UpperLimit {
            get {
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
            }
        }
        
        public GraphLimit LowerLimitRight {
            get {
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
            }
        }
        
        public GraphLimit UpperLimitRight {
            get {
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
            }
        }
        
        public FailureConditionType FailureCondition {
            get {
                return ((IXYGraphWithLimits)Instance).FailureCondition;
            }
            set {
                ((IXYGraphWithLimits)Instance).FailureCondition = value;
            }
        }
        
        /// <summary>
        /// Clears any defined limit lines from the graph.
        /// </summary>
        public void ClearLimits() {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        
        public bool ShowCursors {
            get {
                return ((IBaseXYGraph)Instance).ShowCursors;
            }
            set {
                ((IBaseXYGraph)Instance).ShowCursors = value;
            }
        }
        
        public DeltaCursor DeltaCursor {
            get {
                return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
            }
        }
        
        public XYCursor PrimaryCursor {
            get {
                return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
            }
        }
        
        public XYCursor SecondaryCursor {
            get {
                return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
            }
        }
        
        public GraphAxis LeftAxis {
            get {
                return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
            }
        }
        
        public GraphAxis RightAxis {
            get {
                return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
            }
        }
        
        public bool IsRightAxisResultDefined {
            get {
                return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
            }
        }
        
        public DynamicResultGraph RightAxisResult {
            get {
                return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
            }
        }

        public bool IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)Instance).IsRightAxisResult;
            }
        }

        public VerticalAxis VerticalAxisType
        {
            get
            {
                return ((IBaseXYGraph)Instance).VerticalAxisType;
            }
        }

        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
        }
        
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }
        
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetValues(ch, axis);
        }

        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
        }
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }
        
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetText(ch, axis);
        }

        public double[] GetXValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
        }
        
        public string[] GetXText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        
        public string[] GetXText(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXText(ch, axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
        }
        
        public double[] GetYValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
        }
        
        public string[] GetYText(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        
        public string[] GetYText(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYText(ch, axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
        }
        
        public double[] GetAllXValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
        }
        
        public double[] GetAllYValues(int ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
        }
        
        public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
        }

        /// <overloads>
        /// <summary>Sets a channel visible.</summary>
        /// </overloads>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        
        /// <overloads>
        /// <summary>Sets a channel visible.</summary>
        /// </overloads>
        public void SetChannelVisible(int ch, bool visible) {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        
        /// <overloads>
        /// <summary>Returns whether or not a channel is visible.</summary>
        /// </overloads>
        public bool GetChannelVisible(InputChannelIndex ch) {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        
        /// <overloads>
        /// <summary>Returns whether or not a channel is visible.</summary>
        /// </overloads>
        public bool GetChannelVisible(int ch) {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        
        public void DefineRightAxisResult(MeasurementResultType resultType) {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
        }
        
        public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
        }
        
        /// <summary>Removes any defined right axis result from the graph.</summary>
        public void ClearRightAxisResult() {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
        }
        
        public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
        }

        public GraphAxis XAxis {
            get {
                return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
            }
        }
        
        public GraphAxis YAxis {
            get {
                return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
            }
        }
        
        public bool LegendVisible {
            get {
                return ((IXYGraphSettings)Instance).LegendVisible;
            }
            set {
                ((IXYGraphSettings)Instance).LegendVisible = value;
            }
        }
        
        public bool ShowMarkers {
            get {
                return ((IXYGraphSettings)Instance).ShowMarkers;
            }
            set {
                ((IXYGraphSettings)Instance).ShowMarkers = value;
            }
        }
        
        public bool ShowXLabels {
            get {
                return ((IXYGraphSettings)Instance).ShowXLabels;
            }
            set {
                ((IXYGraphSettings)Instance).ShowXLabels = value;
            }
        }
        
        public bool ShowYLabels {
            get {
                return ((IXYGraphSettings)Instance).ShowYLabels;
            }
            set {
                ((IXYGraphSettings)Instance).ShowYLabels = value;
            }
        }
        
        public ShowIndicatorsType ShowIndicators {
            get {
                return ((IXYGraphSettings)Instance).ShowIndicators;
            }
            set {
                ((IXYGraphSettings)Instance).ShowIndicators = value;
            }
        }
        
        public int AcquisitionCount {
            get {
                return ((IXYGraphSettings)Instance).AcquisitionCount;
            }
        }
        
        public NumberOfGraphPoints NumberOfDataPoints {
            get {
                return ((IXYGraphSettings)Instance).NumberOfDataPoints;
            }
            set {
                ((IXYGraphSettings)Instance).NumberOfDataPoints = value;
            }
        }
        
        public int NumberOfDataPointsCount {
            get {
                return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
            }
            set {
                ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
            }
        }
        
        public int ChannelCount {
            get {
                return ((IXYGraphSettings)Instance).ChannelCount;
            }
        }
        
        public string[] ChannelNames {
            get {
                return ((IXYGraphSettings)Instance).ChannelNames;
            }
        }
        
        public void FitDataToView() {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
        }

        /// <summary>
        /// Clears the specified data set from the graph
        /// </summary>
        /// <param name="index">Specified Index</param>
        public void ClearData(int index) {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        
        /// <summary>
        /// Clears the specified data set from the graph
        /// </summary>
        /// <param name="dataType">Specified Data type</param>
        /// <param name="index">Specified Index</param>
        public void ClearData(SourceDataType dataType, int index) {
            ((IXYGraphSettings)Instance).ClearData(dataType, index);
        }
        
        /// <returns>SourceDataType</returns>
        public SourceDataType GetDataType(int index) {
            return ((IXYGraphSettings)Instance).GetDataType(index);
        }
        
        /// <returns>Integer</returns>
        public int GetDataIndex(int index) {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        
        public bool IsVisible {
            get {
                return ((IGraph)Instance).IsVisible;
            }
        }
        
        public GraphTitle Title {
            get {
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        
        public DynamicResultGraph Result {
            get {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        
        public TelviRixInputSelection Input {
            get {
                return ((IGraph)Instance).Input;
            }
        }
        
        public MeasurementResultType[] DerivedResultTypes {
            get {
                return ((IGraph)Instance).DerivedResultTypes;
            }
        }
        
        public string[] DerivedResultTypeNames {
            get {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        
        public System.DateTime TimeStamp {
            get {
                return ((IGraph)Instance).TimeStamp;
            }
        }
        
        public string Message {
            get {
                return ((IGraph)Instance).Message;
            }
        }
        
        public void Show() {
            ((IGraph)Instance).Show();
        }
        
        public void Save(string filename, GraphImageType type) {
            ((IGraph)Instance).Save(filename, type);
        }
        
        public void Save(string filename, GraphImageType type, int width, int height) {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        
        public void SaveReport(string fileName, ReportExportFormat format) {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        
        public void CopyToClipboard() {
            ((IGraph)Instance).CopyToClipboard();
        }
        
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        /// Sets the zoom and pan level of the graph to the original view (zooms all the way to the right, and pans all the way down).
        /// </summary>
        public void SetZoomPanToOriginal() {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        
        public string Name {
            get {
                return ((ISequenceResultGraph)Instance).Name;
            }
            set {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }
        
        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }

        public MeasurementResultType ViewType {
            get {
                return ((ISequenceResultGraph)Instance).ViewType;
            }
        }
        
        public bool Checked {
            get {
                return ((ISequenceResultGraph)Instance).Checked;
            }
            set {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        
        public bool IsSource {
            get {
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }
        
        public bool IsDerived {
            get {
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }
        
        public bool IsDocked {
            get {
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }
        
        public void Dock() {
            ((IDockableWindowBase)Instance).Dock();
        }
        
        public void Undock() {
            ((IDockableWindowBase)Instance).Undock();
        }
        
        public string[] ExportDataSpecifications {
            get {
                return ((IXYGraphExport)Instance).ExportDataSpecifications;
            }
        }
        
        public string ExportSpecification {
            get {
                return ((IXYGraphExport)Instance).ExportSpecification;
            }
            set {
                ((IXYGraphExport)Instance).ExportSpecification = value;
            }
        }
        
        public XyDataExportSpecification CreateExportSpecification() {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit) {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }

        /// <overloads>
        /// <summary>Exports the current graph's data to the specified file using the specified X and Y units. Also includes a specified SourceDataType and index.</summary>
        /// </overloads>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
        }
        
        /// <overloads>
        /// <summary>Exports the current graph's data to the specified file using the specified X and Y units. Also includes a specified SourceDataType and index.</summary>
        /// </overloads>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
        }
        
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        public void ExportData(string fileName, string exportSpecification) {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
        
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) {
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        
        public void ImportData(XYImportData importData) {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        
        public void ImportData(string fileName, VerticalAxis axis) {
            ((IXYGraphDataImport)Instance).ImportData(fileName, axis);
        }
        
        public Graph Source {
            get {
                return new Graph(((IDerivedResult)Instance).Source);
            }
        }
    }
}
