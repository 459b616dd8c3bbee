using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Exposes a settings which control aspects of the output of digital audio. These
	/// will normally be on the output of the analyzer.
	/// </summary>
	public class SpdifDigitalOutputSettings : DigitalOutputSettings, API.ISpdifDigitalOutputSettings
	{
		/// <summary>
		/// Kept so the report can read the computed professional mode, which can differ from the
		/// user's ProfessionalSetting.
		/// </summary>
		private SignalPathSetupContext _context;

		internal SpdifDigitalOutputSettings(SignalPathSetupContext context)
			: base(context)
		{
			_context = context;

			ProfessionalSetting =new BoolSetting(context.DigitalOutputProfessional);
			// The metadata gets the computed professional mode so its fields follow the mode
			// actually in use.
			MetadataSettings = new SpdifOutputMetadata(context.SpdifOutput, context.ComputedProfessionalMode);
			ScaleFreqBySetting = new EnumSetting<ScaleDigitalOutputFreqBy>(context.ScaleFreqBy);
			FixedRateSetting = new DoubleSetting(context.FixedOutputSampleRate, context.UnitReferences);
		}

		/// <summary>
		/// Professional vs consumer SPDIF setting
		/// </summary>
		public BoolSetting ProfessionalSetting { get; private set; }

		/// <summary>
		/// Metadata settings
		/// </summary>
		public SpdifOutputMetadata MetadataSettings { get; private set; }

		/// <summary>
		/// Frequency determination setting enum
		/// </summary>
		public EnumSetting<ScaleDigitalOutputFreqBy> ScaleFreqBySetting { get; private set; }

		/// <summary>
		/// Fixed rate setting
		/// </summary>
		public DoubleSetting FixedRateSetting { get; private set; }

		/// Section: SPDIF
		/// <summary>
		/// SPDIF professional
		/// </summary>
		public bool ProfessionalMode { get { return ProfessionalSetting.Value; } set { ProfessionalSetting.Value = value; } }

		/// <summary>
		/// SPDIF code metadata
		/// </summary>
		public ISpdifOutputMetadata Metadata => MetadataSettings;

		/// <summary>
		/// How to scale frequency
		/// </summary>
		public ScaleDigitalOutputFreqBy ScaleFreqBy { get { return ScaleFreqBySetting.Value; } set { ScaleFreqBySetting.Value = value; } }

		/// <summary>
		/// Fixed rate
		/// </summary>
		public double ScaleFreqByFixedRate { get { return FixedRateSetting.Value; } set { FixedRateSetting.Value = value; } }

		/// <inheritdoc />
		public override void Dispose()
		{
			// Subclass settings are disposed first and base.Dispose last, so the shared settings
			// stay alive while these are released.
			ProfessionalSetting.Dispose(); ProfessionalSetting = null;
			MetadataSettings.Dispose(); MetadataSettings = null;
			ScaleFreqBySetting.Dispose(); ScaleFreqBySetting = null;
			FixedRateSetting.Dispose(); FixedRateSetting = null;
			base.Dispose();
		}

		/// <inheritdoc />
		public override void SerializeReportSettings(ReportSection section)
		{
			// The mode line goes first, then the shared digital lines, then metadata; the report
			// shows this order. It uses the computed mode, not ProfessionalMode.
			section.AddSetting(ReportLabel.DigitalOutSPDIFMode, _context.ComputedProfessionalMode.Value ? UserModelResources.Professional : UserModelResources.Consumer);
			base.SerializeReportSettings(section);
			MetadataSettings.SerializeReportSettings(section);
		}
	}
}
