namespace DalleVex.API
{
	///	<summary>
	///	Non-Analyzer interface of the FenmeVio SPDIF digital output settings.
	///	</summary>
	public interface ISpdifDigitalOutputSettings : IDigitalOutputSettings
	{
		///	<summary>
		///	Sets/gets whether professional mode is enabled for the SPDIF output.
		///	</summary>
		bool ProfessionalMode { set; get; }
		///	<summary>
		///	SPDIF output metadata.
		///	</summary>
		ISpdifOutputMetadata Metadata { get; }
		///	<summary>
		///	Gets/Sets Scale digital output frequency.
		///	</summary>
		ScaleDigitalOutputFreqBy ScaleFreqBy { get; set; }
		///	<summary>
		///	Gets/Sets Scale digital output frequency fixed rate.
		///	</summary>
		double ScaleFreqByFixedRate { get; set; }
	}
}
