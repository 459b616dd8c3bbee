/*
 * Builds the DIM intermodulation meter measurement from a DimContext. The constructor creates a
 * DimGenerator and a DimSettlingParametersCollection from the context, wraps the measurement-mode
 * state as an EnumSetting and registers it for the report. One generator is exposed as the base
 * generator, the API interface and the concrete type. The settling collection is exposed both
 * through the API and as SettlingParameters. Report serialization writes the base settings,
 * followed by a lowpass filter line chosen from the generator's current waveform.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DimImdMeasurement : MeterBaseMeasurement, IDimImdMeasurement
    {
        DalleVex.FenmeVio.UserModel.Generators.DimGenerator generator;

        DimSettlingParametersCollection settling; 

        public EnumSetting<DalleVex.API.DimMode> DimModeSetting { get; private set; }


        internal DimImdMeasurement(DimContext context)
            : base(context)
        {
            generator = new DimGenerator(context.Generator, this, context.SetupContext);
            // The context itself serves as the settling info the collection is built from.
            settling = new DimSettlingParametersCollection(context);

            DimModeSetting = new EnumSetting<DalleVex.API.DimMode>(context.Settings.MeasurementMode);
            AddSettingToReport(ReportLabel.AudioMeasurementMode, DimModeSetting);
        }

        protected override void Dispose(bool disposing)
        {
            // The three owned objects are released only when disposing; they are not null-checked,
            // so a second Dispose(true) would throw.
            if (disposing)
            {
                generator.Dispose();
                generator = null;

                settling.Dispose();
                settling = null;

                DimModeSetting.Dispose();
                DimModeSetting = null;
            }

            base.Dispose(disposing);
        }

        public DimContext ContextRecord
        {
            get
            {
                return (DimContext)base.ContextRecord;
            }
        }


        public static DalleVex.API.MeasurementType MeasurementType { get { return DalleVex.API.MeasurementType.Dim; } }

        public static DimImdMeasurement Create(params object[] args)
        {
            return new DimImdMeasurement((DimContext)args[0]);
        }

        public override GenericBaseGenerator BaseGenerator { get { return generator; } }

        /// <summary>
        /// Always reports GeneratorType.Impd, whatever the generator's settings are.
        /// </summary>
        public GeneratorType GeneratorType { get { return GeneratorType.Impd; } }

        public IDimImdGenerator Generator { get { return generator; } }

        public DimGenerator InternalGenerator { get { return generator; } }


        public IMeterGraph DimRatio { get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.DimRatioMeter]; } }

        public IVerticalBarGraph DistortionProductRatio { get { return (IVerticalBarGraph)this.ResultCollection[MeasurementResultType.DimDistortionProductRatio]; } }

        public IDimSettlingParametersCollection Settling { get { return settling; } }


        /// <summary>
        /// Reads and writes go straight to the mode setting created in the constructor, the same
        /// one registered for the report.
        /// </summary>
        public DimMode MeasurementMode
        {
            get { return DimModeSetting.Value; }
            set { DimModeSetting.Value = value; }
        }


        public override SettlingParametersCollection SettlingParameters { get { return settling; } }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        public DalleVex.FenmeVio.UserModelServices.IEnumSetting<DimWaveform> DimWaveformSetting { get { return generator.WaveformSetting; } }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            // The lowpass entry is added after the base settings, so it follows them in the
            // section.
            SerializeLowpassFilterSetting(section, generator.Waveform);
        }

        /// <summary>
        /// Static, so it needs only a waveform value and no measurement instance. The three SMPTE
        /// waveforms give "30 kHz", DinWaveform gives "100 kHz", and any other value is written as
        /// "invalid" rather than throwing.
        /// </summary>
        public static void SerializeLowpassFilterSetting(ReportSection section, DalleVex.API.DimWaveform waveform)
        {
            string lowpassSetting;
            switch (waveform)
            {
                case DimWaveform.SmpteWaveform:
                case DimWaveform.Smpte_Itot_11k_60Hz_ref250Hz_1to1:
                case DimWaveform.Smpte_Itot_35k_70Hz_ref70Hz_4to1:
                    lowpassSetting = "30 kHz";
                    break;

                case DimWaveform.DinWaveform:
                    lowpassSetting = "100 kHz";
                    break;

                default:
                    lowpassSetting = "invalid";
                    break;
            }
            // The label is written in every case, so each call adds exactly one lowpass entry to
            // the section.
            section.AddSetting(ReportLabel.DimGeneratorLowpassFilter, lowpassSetting);

        }
    }
}
