namespace DalleVex.API
{
	///	<summary>
	///	Interface for FenmeVio Rub and Buzz Waveform Data. This allows for the viewing or exporting of Rub and Buzz Data points, as well as set an HP filter and calculation options.
	///	</summary>
	public interface ISoneTracRubAndBuzzGraph : IXYGraph
	{
		///	<summary>
		///	Returns the HP Factor value for the High Pass Filter. This filter factor is multiplied against the selected HP filter frequency to shape the filter's frequency response.
		///	<p/>
		///	Limits: [0.1, 20]
		///	</summary>
		double HpFactor { set; get; }

		///	<summary>
		///	Returns the frequency of the High Pass Filter.
		///	</summary>
		IDoubleSetting HpFilterFrequency { get; }

		///	<summary>
		///	Returns the frequency of the Low Pass Filter.
		///	</summary>
		IDoubleSetting LpFilterFrequency { get; }

		///	<summary>
		///	Sets/Gets Decimation Type
		///	</summary>
		SoneTracDecimation Decimation { get; set; }
		///	<summary>
		///	Sets/Gets Detector Type
		///	</summary>
		DetectorType Detector { get; set; }
		///	<summary>
		///	Sets/Gets Window Type
		///	</summary>
		SoneTracWindowType WindowType { get; set; }
		///	<summary>
		///	Sets/Gets Han Fade In
		///	</summary>
		double HannFadeIn { get; set; }
		///	<summary>
		///	Sets/Gets Tukey Fraction
		///	</summary>
		double TukeyFraction { get; set; }
		///	<summary>
		///	Sets/Gets Gate Pre Mask
		///	</summary>
		double PreMask { get; set; }
		///	<summary>
		///	Sets/Gets Gate Post Mask
		///	</summary>
		double PostMask { get; set; }
	}
}
