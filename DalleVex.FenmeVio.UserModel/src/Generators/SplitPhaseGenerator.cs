/*
 * Holds the phase offset of the second split-sine tone, bound together with its clip variable and
 * the unit references, plus the channel assignments from the base. The setting is registered with
 * a report serializer so that SerializeReportSettings writes it. Dispose releases the setting,
 * then the serializer, then the base's per-channel settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class SplitPhaseGenerator : OutputChannelMappingsGenerator, ISplitPhaseGenerator, ISineVarPhaseGenerator
    {
        private DoubleSetting _phaseOffsetSetting;
        private ReportSettingsSerializer _reportSerializer;

        public SplitPhaseGenerator(IDoubleKind_ReadWrite phase, IDoubleKind_ReadWrite phaseClip, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitRefs, IOutputChannelMappingsKind outputChannelMappings)
            : base(outputChannelMappings)
        {
            _reportSerializer = new ReportSettingsSerializer();
            _phaseOffsetSetting = new DoubleSetting(phase, phaseClip, unitRefs);
            _reportSerializer.AddSetting(ReportLabel.PhaseOffset, _phaseOffsetSetting);
        }

        public void SerializeReportSettings(ReportSection section)
        {
            _reportSerializer.SerializeReportSettings(section);
        }

        /// <summary>
        /// Exposes the same setting that the report serializer writes.
        /// </summary>
        public IDoubleSetting PhaseB
        {
            get { return _phaseOffsetSetting; }
        }

        public override void Dispose()
        {
            _phaseOffsetSetting.Dispose();
            _phaseOffsetSetting = null;
            _reportSerializer.Dispose();
            _reportSerializer = null;
            base.Dispose();
        }
    }
}
