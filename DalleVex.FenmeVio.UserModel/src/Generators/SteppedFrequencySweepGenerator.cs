/*
 * Drives a stepped frequency sweep generator from a context that supplies the generator kind,
 * setup, sweep parameters and signal settings. Most members forward to one of three holders: the
 * inherited sweep parameters, a SteppedFrequencySweepSignalSettings object for named sweep
 * signals, or the generator kind itself for arbitrary-waveform state. Actions that change
 * generator or signal state are wrapped in InvokeServices.DoInvoke. Report output adds the sweep
 * signal after the base entries, and disposal releases the noise-shape setting before the base
 * releases the sweep settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class SteppedFrequencySweepGenerator : SteppedFrequencyGeneratorBase,
        ISteppedFrequencySweepGenerator, IFrequencySweepParameters, ISignalFileGenerator
    {
        #region Private Variables

        private readonly SteppedFrequencyGeneratorKind generator;
        private EnumSetting<NoiseShape> _noiseShapeSetting;
        #endregion

        #region Constructors

        internal SteppedFrequencySweepGenerator(SteppedFrequencySweepContextBase context)
            : base(context.SetupContext, context.Generator,
                  context.SweepParams)
        {
            this.generator = context.Generator;
            this.SignalMismatch = context.Settings.SignalMismatch;
            // The noise-shape setting wraps the generator's NoiseShape and is registered for
            // reports, so it is written under the NoiseShape label with the other generator
            // settings.
            this._noiseShapeSetting = new EnumSetting<NoiseShape>(context.Generator.NoiseShape);
            AddSettingToReport(ReportLabel.NoiseShape, _noiseShapeSetting);
            this.SignalSettings = new SteppedFrequencySweepSignalSettings(
                            context.Settings.GeneratorSignalSettings,
                            context.UnitReferences);
        }

        #endregion

        #region Properties

        public NoiseShape NoiseShape
        {
            get => _noiseShapeSetting.Value;
            set => _noiseShapeSetting.Value = value;
        }
        /// <summary>
        /// NoiseShape and NoiseShapeSetting share one setting object, so a write through either is
        /// seen by both.
        /// </summary>
        public override IEnumSetting<NoiseShape> NoiseShapeSetting => _noiseShapeSetting;

        public SteppedFrequencySweepSignalSettings SignalSettings { get; private set; }


        public IBoolKind_ReadOnly SignalMismatch { get; }

        public IBoolKind_ReadOnly InternalGeneratorActive
        {
            get
            {
                return generator.InternalGeneratorActive;
            }
        }

        #endregion
        public void ClearWaveform()
        {
            InvokeServices.DoInvoke(() =>
            {
                generator.ClearWaveform();
            });
        }

        public IGenEqSettings EQSettings { get { return this.LevelSettings.EQSettings; } }
        #region - SignalComposer.Wpf.ISteppedFrequencySweepGeneratorViewModel -

        #region - ISweepParameters -

        /// <summary>
        /// Returns the generator itself because it implements IFrequencySweepParameters, so callers
        /// of this view reach the same sweep state.
        /// </summary>
        public IFrequencySweepParameters SweepParameters { get { return this; } }

        #region - Step Options -

        public string SweepSignal
        {
            get
            {
                return this.SignalSettings.SelectedSignal;
            }
            set
            {
                this.SignalSettings.SelectedSignal = value;
            }
        }

        public string[] SweepSignalNames
        {
            get
            {
                return this.SignalSettings.SignalNames;
            }
        }

        public ISteppedFrequencySweepDefinition SweepSignalDefinition
        {
            get
            {
                return this.SignalSettings.SweepSignalDefinition;
            }
        }

        public void LoadSweepSignalFile(string fileName, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() =>
            {
                this.SignalSettings.LoadSignalFile(fileName, replaceIfExists, true);
            });
        }

        /// <summary>
        /// When the generator's arbitrary-waveform settings hold a waveform, the base
        /// SerializeReportSettings leaves the From/To sweep parameters out of the report.
        /// </summary>
        protected override bool HasArbWaveform
        {
            get
            {
                return this.generator.ArbWfmSettings.HasWaveform;
            }
        }
        #endregion

        #endregion

        #region - ISweepPoints -
        public override void SerializeReportSettings(Reports.ReportSection section)
        {
            base.SerializeReportSettings(section);
            // Called after the base so the sweep-signal entry follows the generator and
            // sweep-parameter entries in the section.
            this.SignalSettings.SerializeReportSettings(section, ReportLabel.SweepSignal);
        }
        #endregion

        #endregion

        #region - Isotropic Refinement per IEC 61260-1 -

        protected override bool IsBitExact
        {
            get
            {
                // Read from the arbitrary-waveform settings on every access, so the result follows
                // the generator's current computed state rather than a cached value.
                return generator.ArbWfmSettings.ComputedBitExact.Value;
            }
        }

        public IsoRSpacingType IsoSpacing
        {
            get
            {
                return this.InternalSweepParams.IsoSpacing;
            }
            set
            {
                this.InternalSweepParams.IsoSpacing = value;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The null-conditional call and the reset to null mean a second Dispose call skips the
            // setting. The base then disposes the start, stop and sweep-parameter settings.
            _noiseShapeSetting?.Dispose();
            _noiseShapeSetting = null;
            base.Dispose(disposing);
        }
    }
}
