/*
 * Holds the settings side of a delay measurement on top of a DelaySettingsKind state object. It
 * keeps acquisition length as a DoubleSetting, a DelayGenerator built from the same state object,
 * an optional result collection, recording settings and a measured channel. Settings registered
 * through AddSettingToReport are gathered by a ReportSettingsSerializer and written out by
 * SerializeReportSettings. CacheValues and AnyChanges both defer to the state object, so a caller
 * can snapshot values into a list and later ask whether anything differs. The started, analyzing
 * and generating flags are read straight from the state object's availability and activity values.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.StatebaseServices;
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DelaySettings : BenchModeMeasurementBase
    {
        public DoubleSetting AcqLenSecondsSetting { get; private set; }
        public DalleVex.FenmeVio.UserModel.Generators.DelayGenerator DelayGenerator { get; private set; }
        public DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.DelaySettingsKind SettingsKind { get; private set; }

        /// <summary>
        /// Collects the labelled settings for the report; the constructor registers only the
        /// acquisition length.
        /// </summary>
        private readonly ReportSettingsSerializer _reportSerializer;

        public IInputChannelNameSetting MeasuredDelayChannel { get; }

        public RecordToFileSettings RecordSettings { get; }

        public DelaySettings(SignalPathSetupContext setup, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.DelaySettingsKind settings,
            System.Action activateMeasurement, System.Action<bool> startMeasurement, System.Action startGenerator,
            RecordToFileSettings recordSettings, ResultCollection results, IInputChannelNameSetting measuredChannel)
            : base(activateMeasurement, startMeasurement, startGenerator, BenchTestFunction.None, null)
        {
            SettingsKind = settings;

            _reportSerializer = new ReportSettingsSerializer();

            // Results is a get-only auto-property, so it can be assigned only here; the short
            // constructor leaves it null.
            this.Results = results;

            AcqLenSecondsSetting = new DoubleSetting(
                settings.AcquisitionLengthSeconds, setup.UnitReferences);
            AddSettingToReport(ReportLabel.AcquisitionLength, AcqLenSecondsSetting);

            DelayGenerator = new DelayGenerator(settings, setup);

            MeasuredDelayChannel = measuredChannel;

            RecordSettings = recordSettings;
        }

        /// <summary>
        /// A step's delay settings, as the set device delay step's editor edits them: nothing to
        /// start from there, no results, no recording and no measured channel of their own.
        /// </summary>
        public DelaySettings(SignalPathSetupContext setup, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.DelaySettingsKind settings)
            : this(setup, settings, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// alwaysOnReport defaults to false and is passed to the serializer unchanged.
        /// </summary>
        protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport = false)
        {
            _reportSerializer.AddSetting(label, setting, alwaysOnReport);
        }

        public void SerializeReportSettings(ReportSection section)
        {
            _reportSerializer.SerializeReportSettings(section);
        }

        /// <summary>
        /// Appends the state object's current values to the caller's list; pass the same list to
        /// AnyChanges later to compare against it.
        /// </summary>
        public void CacheValues(List<StatebaseChange> cachedValues)
        {
            SettingsKind.CacheValues(cachedValues);
        }



        protected override void Dispose(bool disposing)
        {
            // The null-conditional calls let Dispose run more than once without throwing, because
            // each property is cleared after it is released.
            AcqLenSecondsSetting?.Dispose();
            AcqLenSecondsSetting = null;

            DelayGenerator?.Dispose();
            DelayGenerator = null;

            // The state object came from the caller and is only cleared here, not disposed.
            SettingsKind = null;

            base.Dispose(disposing);
        }

        public bool AnyChanges(List<StatebaseChange> cachedValues)
        {
            return SettingsKind.AnyChanges(cachedValues);
        }

        public override IEnumSetting InnerSweepParam
        {
            get { return null; }
        }

        public override NestedSweepSettings NestedSweepSettings
        {
            get { return null; }
        }

        public override bool IsStarted
        {
            // This value is read through InvokeServices.DoInvoke, whereas IsAnalyzing reads its
            // value directly.
            get { return InvokeServices.DoInvoke(() => { return SettingsKind.StartAvailable.Value; }); }
        }

        public override bool IsAnalyzing
        {
            get { return SettingsKind.AnalyzeAvailable.Value; }
        }

        public override bool IsValidForFileInput
        {
            // Delay settings always report themselves as unusable with file input.
            get { return false; }
        }

        /// <summary>
        /// These internal views hand out the state object's read-only flags as they are;
        /// IsGenerating maps to GenerateAvailable, not GenerateActive.
        /// </summary>
        internal Om.Common.IBoolKind_ReadOnly StartActive { get { return SettingsKind.StartActive; } }
        internal Om.Common.IBoolKind_ReadOnly IsGenerating { get { return SettingsKind.GenerateAvailable; } }
        internal Om.Common.IBoolKind_ReadOnly GeneratingActive { get { return SettingsKind.GenerateActive; } }
        internal Om.Common.IBoolKind_ReadOnly AnalyzeActive { get { return SettingsKind.AnalyzeActive; } }

        public override ResultCollection Results { get; }
    }
}
