namespace DalleVex.API
{
	using System.Drawing;

	using PRINENO.DataRecording.API;                       // For Resource
	using PRINENO.DataRecording.API.InputSettings;         // For NumBits
	using PRINENO.DataRecording.API.GenSettings;           // For RISE, FALL

	using DalleVex.API.Attributes;                // For DynamicEnum etc

    /// <summary>
    /// The trailing comma after Edid is legal C#. Edid is 10, and a new member goes after it.
    /// </summary>
    public enum ProjectItemType
	{
		Image,
		Waveform,
		CustomReportLayout,
		MultitoneSignalDefinition,
		FrequencySweepDefinition,
		OutputEqDefinition,
		AmplifierCorrectionCurve,
		ExportDataSpecification,
        LimitOffsetCurve,
		CapabilityDataStructure,
		Edid,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		MremDataSpecification,
		OutputEqualizationDefinition = OutputEqDefinition,
		AmplifierCorrectionCurveDefinition = AmplifierCorrectionCurve,
		LimitOffsetCurveDefinition = LimitOffsetCurve,
		CapabilityDataStruct = CapabilityDataStructure,
	}
}
