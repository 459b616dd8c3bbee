using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Base for generators that step a sine through a list of frequencies. The sweep range, point
    /// count, step type and custom points all live in InternalSweepParams; the public members here
    /// only forward to it.
    /// </summary>
    public abstract class SteppedFrequencyGeneratorBase : BaseSineGenerator, ISweepPoints
    {
        #region Private Variables

        private bool disposed;

        #endregion
        /// <summary>
        /// When true, the sweep range, point count and step settings are left out of the report.
        /// Derived classes decide what counts as having an arbitrary waveform.
        /// </summary>
        protected abstract bool HasArbWaveform { get; }
        #region Constructors

        protected SteppedFrequencyGeneratorBase(SignalPathSetupContext setup,
            SquareGeneratorKind generator,
            SweepParamsBase generatorSweepParams,
            ReportLabel startFreqLabel = ReportLabel.StartFrequency,
            ReportLabel stopFreqLabel = ReportLabel.StopFrequency)
            : base(setup, generator, generator.BaseGeneratorType)
        {
            // The unit getter is passed as a delegate, so the fixed axis unit is read each time it
            // is needed. A change to the channel 1 amplitude unit after construction is therefore
            // still picked up.
            this.InternalSweepParams = new BasicSweepParameters(generatorSweepParams,
                this.SetupContext.UnitReferences, () => { return this.FixedAxisUnit; },
                startFreqLabel, stopFreqLabel);

            // These wrap the same From and To state values the sweep parameters use, with their
            // clipped variants, so both views show one range.
            this.StartFreqSetting = new DoubleSetting(generatorSweepParams.From,
                generatorSweepParams.FromClipped, this.SetupContext.UnitReferences);
            this.StopFreqSetting = new DoubleSetting(generatorSweepParams.To,
                generatorSweepParams.ToClipped, this.SetupContext.UnitReferences);
        }
        #endregion

        #region Properties

        public BasicSweepParameters InternalSweepParams { get; private set; }

        public DoubleSetting StartFreqSetting { get; private set; }

        public DoubleSetting StopFreqSetting { get; private set; }


        /// <summary>
        /// A stepped sweep has no single frequency, so the base sine generator must not show or
        /// report one.
        /// </summary>
        protected override bool HasFrequencySetting
        {
            get
            {
                return false;
            }
        }

        #endregion
        /// <summary>
        /// Base settings are written first, then the sweep range, so the sweep settings follow the
        /// common generator settings in the section.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            // A loaded arbitrary waveform replaces the stepped sweep, so its range and points
            // would not describe the signal.
            if (!HasArbWaveform)
            {
                InternalSweepParams.SerializeReportSettings(section);
            }
        }

        #region - SignalComposer.Wpf.ISteppedFrequencySweepGeneratorViewModel -

        #region - ISweepParameters -

        #region - Step Options -

        /// <summary>
        /// Sets the FROM value to indicate the starting point of a frequency sweep using the preferred display units.
        /// </summary>
        public IDoubleSetting StartFrequency
        {
            get
            {
                return this.StartFreqSetting;
            }
        }


        /// <summary>
        /// Sets the TO value to indicate the ending point of a frequency sweep using the preferred display units.
        /// </summary>
        public IDoubleSetting StopFrequency
        {
            get
            {
                return this.StopFreqSetting;
            }
        }

        #endregion

        #region - Sweep Point Settings -

        /// <summary>
        /// Sets the number of points for the frequency sweep. It is only valid to use this if the step type is set to iso, linear, or log.
        /// </summary>
        public int NumberOfPoints
        {
            get
            {
                return this.InternalSweepParams.NumberOfPoints;
            }
            set
            {
                this.InternalSweepParams.NumberOfPoints = value;
            }
        }

        public IReferencedValues UnitReferences
        {
            get
            {
                return this.SetupContext.UnitReferences.Value;
            }
        }

        public IIntSetting NumberOfPointsSetting
        {
            get
            {
                return this.InternalSweepParams.NumberOfPointsSetting;
            }
        }

        public EnumSetting<SweepStepType> StepTypeSetting
        {
            get
            {
                return this.InternalSweepParams.SweepStepTypeSetting;
            }
        }

        /// <summary>
        /// The spacing between the points. The exact meaning of this value depends on the step type.
        /// </summary>
        public SweepStepType StepType
        {
            get
            {
                return this.InternalSweepParams.StepType;
            }
            set
            {
                this.InternalSweepParams.StepType = value;
            }
        }

        #endregion

        #region - ISweepOptions -

        public HelpContextId HelpId
        {
            get
            {
                return HelpContextId.EditSweepPointsDialog;
            }
        }

        public string SourceName
        {
            get
            {
                return DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ColumnHeader_Frequency;
            }
        }

        public IDoubleSetting StepSize
        {
            get
            {
                return this.InternalSweepParams.StepSize;
            }
        }

        /// <summary>
        /// If you would like to specify the sweep points, this array is used to set your own list of values.
        /// </summary>
        public double[] SweepPoints
        {
            get
            {
                return this.InternalSweepParams.SweepPoints;
            }
            set
            {
                this.InternalSweepParams.SweepPoints = value;
            }
        }

        /// <summary>
        /// Exports the current set of sweep points to a file.
        /// </summary>
        /// <param name="fileName">The name and full path of the file to export to.</param>
        public void ExportSweepPoints(string fileName)
        {
            // File import and export go through InvokeServices so the state change runs in the
            // context that owns the sweep parameters.
            InvokeServices.DoInvoke(() =>
            {
                this.InternalSweepParams.ExportSweepPoints(fileName);
            });
        }

        /// <summary>
        /// Imports a set of sweep points from a file.
        /// </summary>
        /// <param name="fileName">The name and full path of the file to import.</param>
        public void ImportSweepPoints(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                this.InternalSweepParams.ImportSweepPoints(fileName);

            });
        }

        #endregion

        #endregion

        #region Units

        /// <summary>
        /// Gets the unit for the From and To settings in the base unit.
        /// </summary>
        public Unit FromToBaseUnit
        {
            get
            {
                return this.InternalSweepParams.FromUnit;
            }
        }

        /// <summary>
        /// Gets and sets the unit to use for starting and ending points of a frequency sweep.
        /// </summary>
        public Unit FromToDisplayUnit
        {
            get
            {
                return this.InternalSweepParams.FromToDisplayUnit;
            }
            set
            {
                this.InternalSweepParams.FromToDisplayUnit = value;
            }
        }

        public double DefaultFrom
        {
            get
            {
                return this.InternalSweepParams.DefaultFrom;
            }
        }

        public double DefaultTo
        {
            get
            {
                return this.InternalSweepParams.DefaultTo;
            }
        }

        /// <summary>
        /// Derived from the unit string of channel 1 amplitude and its state unit, matched exactly.
        /// </summary>
        public Unit FixedAxisUnit
        {
            get
            {
                return UnitServices.GetUnitFromStringExact(this.AmplCh1.Unit, AmplCh1.StateUnit, true);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A stepped sweep offers none of these sine variants, so each returns null rather than a
        /// settings object.
        /// </summary>
        public override ISineDualGenerator SineDual => null;

        public override ISineVarPhaseGenerator SineVarPhase => null;

        public override ISineBurstGeneratorSettings SineBurst => null;
        #region - IDisposable -

        /// <summary>
        /// Runs only once. The setting wrappers are disposed and set to null before the sweep
        /// parameters, and the base class is always disposed in the finally block, even if a
        /// child's Dispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.StartFreqSetting != null)
                        {
                            this.StartFreqSetting.Dispose();
                            this.StartFreqSetting = null;
                        }
                        if (this.StopFreqSetting != null)
                        {
                            this.StopFreqSetting.Dispose();
                            this.StopFreqSetting = null;
                        }
                        // Unlike the two settings above, this has no null check, so it relies on
                        // the constructor having always assigned it.
                        this.InternalSweepParams.Dispose();
                        this.InternalSweepParams = null;
                    }
                    // This is set even when disposing is false, so a later call with true skips
                    // the managed cleanup.
                    this.disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
