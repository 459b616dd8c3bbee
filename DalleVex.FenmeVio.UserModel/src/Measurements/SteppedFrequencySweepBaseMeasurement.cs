/*
 * Serves as the shared base for stepped frequency sweep measurements. Its constructor creates the
 * sweep generator, a channel-of-interest setting that goes into the report, and the analyzer
 * signal settings that hold the selectable sweep signal definitions. Selecting a signal, listing
 * signal names, reading the selected definition and loading signal files all go through
 * SignalSettings. Report output adds SignalSettings' own entries after the base ones. Derived
 * classes inherit the generator as both BaseGenerator and the interface-typed Generator, and
 * Dispose releases the generator and the channel setting once.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public abstract class SteppedFrequencySweepBaseMeasurement
        : BatchMeasurement, ISteppedFrequencySweepMeasurementBase
	{
        private bool disposed;
        public InputChannelSetting ChannelOfInterestSetting { get; private set; }
        public SteppedFrequencySweepSignalSettings SignalSettings { get; }

        protected SteppedFrequencySweepBaseMeasurement(SteppedFrequencySweepContextBase context)
            :base(context)
        {
            InternalGenerator = new Generators.SteppedFrequencySweepGenerator(context);
            // Builds the channel setting from the external-mode channel-of-interest variable and
            // the setup context's input variable lookup.
            ChannelOfInterestSetting = new InputChannelSetting(context.Settings.ExternalModeChannelOfInterest, context.SetupContext.GetInputVars, 0);
            this.AddSettingToReport(ReportLabel.ChannelSweepTrackingModeChannel, this.ChannelOfInterestSetting, false);
            this.SignalSettings = new SteppedFrequencySweepSignalSettings(context.Settings.AnalyzerSignalSettings, context.UnitReferences);
        }

        /// <summary>
        /// Writes the base settings first, then the signal settings under the
        /// StepDefinitionTypeFile label.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            SignalSettings.SerializeReportSettings(section, ReportLabel.StepDefinitionTypeFile);
        }

        public SteppedFrequencySweepContextBase ContextRecord { get { return (SteppedFrequencySweepContextBase)base.ContextRecord; } }

        protected override WaveformFileSettings WaveformFileSettings { get { return InternalGenerator.InternalWaveformSettings; } }

        /// <summary>
        /// Casts between TrackInputChannelIndex and the integer stored in the channel setting, so
        /// the enum's numeric values must match the setting's channel integers.
        /// </summary>
        public TrackInputChannelIndex TrackChannel
        {
            get { return (TrackInputChannelIndex)this.ChannelOfInterestSetting.Value; }
            set { this.ChannelOfInterestSetting.Value = (int)value; }
        }

        public IBoolKind_ReadOnly SignalMismatch { get { return ContextRecord.Settings.SignalMismatch; } }
        
        public ISteppedFrequencySweepGenerator Generator { get { return this.InternalGenerator; } }
        public SteppedFrequencySweepGenerator InternalGenerator { get; private set; }

        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }

        /// <summary>
        /// The disposed flag limits disposal of the generator and channel setting to the first call
        /// with disposing true; base.Dispose still runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!this.disposed)
                {
                    this.InternalGenerator.Dispose();
                    this.InternalGenerator = null;
                    ChannelOfInterestSetting.Dispose();
                    ChannelOfInterestSetting = null;
                }
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Forwards to SignalSettings.LoadSignalFile inside InvokeServices.DoInvoke, passing the
        /// caller's replace flag and a fixed true as the third argument.
        /// </summary>
        public void LoadSweepSignalFile(string fileName, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() => SignalSettings.LoadSignalFile(fileName, replaceIfExists, true));
        }

        /// <summary>
        /// SweepSignalDefinition reads through InvokeServices.DoInvoke, while
        /// InternalSweepSignalDefinition returns the same object directly with its concrete type.
        /// </summary>
        public ISteppedFrequencySweepDefinition SweepSignalDefinition { get { return InvokeServices.DoInvoke(() => SignalSettings.SweepSignalDefinition); } }
        public SteppedFrequencySweepDefinition InternalSweepSignalDefinition { get { return this.SignalSettings.SweepSignalDefinition; } }
        public string[] SweepSignalNames { get { return SignalSettings.SignalNames; } }
        /// <summary>
        /// The getter for the selected signal name goes through InvokeServices.DoInvoke; the setter
        /// assigns SignalSettings.SelectedSignal directly.
        /// </summary>
        public string SweepSignal { get { return InvokeServices.DoInvoke(() => SignalSettings.SelectedSignal); } set { SignalSettings.SelectedSignal = value; } }
    }
}
