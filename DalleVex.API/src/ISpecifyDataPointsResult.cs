using System;

namespace DalleVex.API
{
	///	<summary>
	///	The Specify Data Points XY Result is an XY graph where the X-axis values are specified by the user and the Y-axis values are the conversion of the input's MeterFunctions to the users selected units. There is a Specify Single Data Point MeterResult that represents a single X-Axis point. 
	///	</summary>
	public interface ISpecifyDataPointsResult : IDerivedResult, IXYGraph
	{
		///	<summary>
		///	Returns the number of data points in the XY Result.
		///	</summary>
		int NumberOfPoints { set; get; }

		///	<summary>
		///	Sets/Gets the Step Type function for the XY Data Points.
		///	</summary>
		SweepStepType StepType { set; get; }

		///	<summary>
		///	If the step type is set to IsoR Preferred Numbers, the IsoR Spacing property allows you to specify the octave spacing of that preferred numbers data.
		///	</summary>
		IsoRSpacingType IsoSpacing { set; get; }

		///	<summary>
		///	Sets/Gets the AMP Level value. 
		///	</summary>
		IDoubleSetting StepSize { get; }

		///	<summary>
		///	Gets/set the XY values of the data points.
		///	</summary>
		double[] DataPoints { set; get; }

		///	<summary>
		///	Writes the data points to a text file at the specified file path.
		///	<p/>
		///	Each line in the text file contains the value for 1 point.
		///	</summary>
		///	<param name="fileName">The absolute path and file name you wish to export to. For example:  "C:\\DataPoints.txt"</param>
		void Export(string fileName);

		///	<summary>
		///	Imports the data points from the text file at the specified file path, updating the result DataPoints property.
		///	<p/>
		///	Each line in the text file contains the value for 1 point.
		///	</summary>
		///	<param name="fileName">The absolute path and file name you wish to import from. For example:  "C:\\DataPoints.txt"</param>
		void Import(string fileName);

		///	<summary>
		///	Configures the result's Data Points collection from a min value to a max value with a specified number of points. If the result's step type is Logarithmic, set the isLog parameter to true; otherwise, set the isLog parameter to false.
		///	</summary>
		///	<param name="min">The minimum value X value of the data point list.</param>
		///	<param name="max">The maximum value X value of the data point list.</param>
		///	<param name="numPoints">The number of data points to generate with the values supplied.</param>
		///	<param name="isLog">A boolean specifying whether to populate the data point list as a logarithmic or linear spacing between the min and max.</param>
		void ConfigureDataPoints(double min, double max, int numPoints, bool isLog);

		///	<summary>Configures the result's data points from a given min to max control value using ISO preferred numbers and an ISO R spacing value.</summary>
		///	<param name="min">The minimum X value of the data point list.</param>
		///	<param name="max">The maximum X value of the data point list.</param>
		///	<param name="isoSpacing">A value indicating the ISO spacing used to generate the points between the start and stop values.</param>
		void ConfigureIsoDataPoints(double min, double max, IsoRSpacingType isoSpacing);
	}
}
