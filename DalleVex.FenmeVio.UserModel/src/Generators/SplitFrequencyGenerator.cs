/*
 * Holds the second-tone settings of a split sine: the second frequency with its clipped value, the
 * split flag and the amplitude ratio, on top of the channel assignments from the base. Each
 * setting is registered with a single report serializer as it is built, so serialization writes
 * them in the order frequency, split, ratio. Dispose releases the three settings and the
 * serializer, then the base's channel settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class SplitFrequencyGenerator : OutputChannelMappingsGenerator, ISplitFrequencyGenerator, ISineDualGenerator
    {
        private DoubleSetting _frequency2Setting;
        public BoolSetting SplitSetting { get; private set; }
        public DoubleSetting AmplRatioSetting { get; private set; }
        private ReportSettingsSerializer _reportSerializer;

        internal SplitFrequencyGenerator(DoubleClippedKind freq, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitRefs, IBoolKind_ReadWrite split, IDoubleKind_ReadWrite amplRatio, IOutputChannelMappingsKind outputChannelMappings)
            : base(outputChannelMappings)
        {
            _reportSerializer = new ReportSettingsSerializer();
            // Binds both the variable and its clipped companion from the same DoubleClippedKind.
            _frequency2Setting = new DoubleSetting(freq.Variable, freq.Clipped, unitRefs);
            _reportSerializer.AddSetting(ReportLabel.FrequencyIMD, _frequency2Setting);
            // The yes and no resource strings supply the flag's text form.
            SplitSetting = new BoolSetting(split, UserModelResources.Yes, UserModelResources.No);
            _reportSerializer.AddSetting(ReportLabel.IMDSplit, SplitSetting);
            AmplRatioSetting = new DoubleSetting(amplRatio, unitRefs, null);
            _reportSerializer.AddSetting(ReportLabel.DualSineAmplitudeRatio, AmplRatioSetting);
        }

        public void SerializeReportSettings(ReportSection section)
        {
            _reportSerializer.SerializeReportSettings(section);
        }

        public IDoubleSetting FrequencyB
        {
            get { return _frequency2Setting; }
        }

        /// <summary>
        /// Reads and writes the same SplitSetting that is exposed publicly and written to reports.
        /// </summary>
        public bool Split
        {
            get {return SplitSetting.Value;}
            set {SplitSetting.Value = value;}
        }

        public IDoubleSetting Frequency1ToFrequency2AmplitudeRatio
        {
            get { return AmplRatioSetting; }
        }

        /// <summary>
        /// Releases this class's settings and serializer first, then calls the base to dispose the
        /// per-channel settings.
        /// </summary>
        public override void Dispose()
        {
            _frequency2Setting.Dispose();
            _frequency2Setting = null;

            SplitSetting.Dispose();
            SplitSetting = null;

            AmplRatioSetting.Dispose();
            AmplRatioSetting = null;

            _reportSerializer.Dispose();
            _reportSerializer = null;

            base.Dispose();
        }
    }
}
