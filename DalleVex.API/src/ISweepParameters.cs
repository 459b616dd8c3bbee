namespace DalleVex.API
{
	///	<summary>
	///	Base no-Analyzer Interface for a sweep parameters.
	///	</summary>
	public interface ISweepParameters
    {
		///	<summary>
		///	Sets/gets the number of points between the start value and the end value.
		///	</summary>
		int NumberOfPoints { set; get; }

		///	<summary>
		///	Sets/gets the type of steps to use while sweeping.
		///	</summary>
		SweepStepType StepType { set; get; }

		///	<summary>
		///	Returns the object that defines the spacing between points. For logarithmic sweeps,
		///	the spacing is values per decade. FOR linear sweeps, the spacing is the distance in
		///	volts between points. For IsoR sweeps, read the ISOSpacing setting to determine the
		///	spacing type.
		///	</summary>
		IDoubleSetting StepSize { get; }

		///	<summary>
		///	Sets/gets the sweep points.
		///	</summary>
		double[] SweepPoints { get; set; }

		///	<summary>
		///	Writes the data points to a .TXT file.
		///	</summary>
		///	<param name="fileName"> the exported file name. The file extension must be ".txt".
		///	</param>
		void ExportSweepPoints(string fileName);

		///	<summary>
		///	Imports the data points from a .TXT files.
		///	</summary>
		///	<param name="fileName"> the imported file name. The file extension must be ".txt".
		///	</param>
		void ImportSweepPoints(string fileName);
    }
}
