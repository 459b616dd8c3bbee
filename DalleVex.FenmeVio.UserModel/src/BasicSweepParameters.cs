/*
 * Exposes a sweep parameter state object as user-facing settings for start, stop, step type, iso
 * spacing, point count and step size, and makes those settings available to reports. The
 * constructor builds each setting from the matching SweepParamsBase variable and registers it
 * under a report label. Start, stop and point count are wrapped so that this class computes their
 * active flag. The point-count, step-type and iso-spacing properties read and write through the
 * settings. Sweep points, import, export and the Configure methods work directly on SweepParams
 * inside InvokeServices.DoInvoke, and failures from import and export are turned into API
 * exceptions.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Data;
    using DalleVex.FenmeVio.UserModel.Generators;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Common;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using DalleVex.Om.StatebaseServices;
    using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

    public class BasicSweepParameters : SweepParametersBase, ISweepPoints, IStartStopSweepParameters, IFrequencySweepParameters
    {
        /// <summary>
        /// Unit references shared by every double setting and by each unit conversion of the sweep
        /// points. Dispose sets this to null.
        /// </summary>
        protected ICustomKind_ReadOnly<ReferencedValues> unitReferences;
        /// <summary>
        /// Supplies the unit of the fixed axis. That unit sets the SourceName header and is passed
        /// to the exporter as the y-axis unit.
        /// </summary>
        protected Func<Unit> getYAxisUnit;

        public DoubleSetting StartSetting { get; private set; }
        public DoubleSetting StopSetting { get; private set; }

        public EnumSetting<SweepStepType> SweepStepTypeSetting { get; private set; }
        public EnumSetting<IsoRSpacingType> IsoSpacingSetting { get; private set; }

        public SweepParamsBase SweepParams { get; }
        public DoubleSetting StepSizeSetting { get; private set; }
        public IntSetting NumberOfPointsSetting { get; private set; }

        public BasicSweepParameters(SweepParamsBase sweepParams, ICustomKind_ReadOnly<ReferencedValues> unitReferences, Func<Unit> getYAxisUnit, ReportLabel fromLabel, ReportLabel toLabel)
        {
            this.SweepParams = sweepParams;
            this.unitReferences = unitReferences;
            this.getYAxisUnit = getYAxisUnit;
            StartSetting = new DoubleSetting(sweepParams.From, sweepParams.FromClipped, unitReferences);
            // The wrapper reports Start as active whenever the whole sweep is active, even if the
            // setting itself is not.
            AddSettingToReport(fromLabel, new SettingWrapperWithActiveOverride(StartSetting, () => ComputeParamActive(StartSetting)));
            StopSetting = new DoubleSetting(sweepParams.To, sweepParams.ToClipped, unitReferences);
            AddSettingToReport(toLabel, new SettingWrapperWithActiveOverride(StopSetting, () => ComputeParamActive(StopSetting)));
            SweepStepTypeSetting = new EnumSetting<SweepStepType>(sweepParams.StepType, sweepParams.IncludeStepType);
            AddSettingToReport(ReportLabel.StepType, SweepStepTypeSetting);
            IsoSpacingSetting = new EnumSetting<IsoRSpacingType>(sweepParams.IsoRSpacing, null);
            AddSettingToReport(ReportLabel.IsoRSpacing, IsoSpacingSetting);
            NumberOfPointsSetting = new IntSetting(sweepParams.Points);
            // The point count has no activity of its own; it follows the step type setting's
            // active flag.
            AddSettingToReport(ReportLabel.NumberOfPoints, new SettingWrapperWithActiveOverride(NumberOfPointsSetting, ComputeNumberOfPointsActive));
            StepSizeSetting = new DoubleSetting(sweepParams.Increment, unitReferences);
            AddSettingToReport(ReportLabel.StepSize, StepSizeSetting);
        }

        /// <summary>
        /// Works as a logical OR, so a start or stop setting reads as inactive only when both the
        /// sweep and the setting are inactive.
        /// </summary>
        bool ComputeParamActive(ISetting setting)
        {
            return this.SweepParams.Active.Value || setting.Active;
        }

        bool ComputeNumberOfPointsActive()
        {
            return this.SweepStepTypeSetting.Active;
        }

        /// <summary>
        /// Maps the base of the fixed axis unit to a column header. For example, a base unit of
        /// VoltDc gives Column_Offset and Spl gives the amplitude header. DegPhase gives the
        /// literal text Phase, NoUnit gives an empty string, and any unit not listed falls through
        /// to the frequency header.
        /// </summary>
        private
      string GetColumnName()
        {
            string str;
            var unitDescs = this.FixedAxisUnit;
            switch (UnitServices.GetBaseUnit(unitDescs))
            {
                case Unit.Volt:
                case Unit.Bits:
                case Unit.Digital:
                case Unit.Dpp:
                case Unit.Spl:
                case Unit.Percent:
                    str = UserModelResources.ColumnHeader_Amplitude;
                    break;
                case Unit.Dc:
                case Unit.VoltDc:
                case Unit.DigitalDc:
                    str = UserModelResources.Column_Offset;
                    break;
                case Unit.DegPhase:
                    str = "Phase";
                    break;
                case Unit.NoUnit:
                    str = string.Empty;
                    break;
                default:
                    str = UserModelResources.ColumnHeader_Frequency;
                    break;
            }
            return str;
        }

        /// <summary>Number of points in the sweep list.</summary>
        public override int NumberOfPoints
        {
            get { return this.NumberOfPointsSetting.Value; }
            set
            {
                NumberOfPointsSetting.Value = value;
            }
        }

        public override SweepStepType StepType
        {
            get { return this.SweepStepTypeSetting.Value; }
            set
            {
                SweepStepTypeSetting.Value = value;
            }
        }

        /// <summary>
        /// Subscribes directly to the state variable's ValueChanged event, so handlers fire on any
        /// change to StepType, including changes made by the Configure methods.
        /// </summary>
        public event EventHandler StepTypeChanged
        {
            add { this.SweepParams.StepType.ValueChanged += value; }
            remove { this.SweepParams.StepType.ValueChanged -= value; }
        }

        /// <summary> The type of spacing desired for <see cref="SweepStepType"/> with the
        /// value of <see cref="DalleVex.API.SweepStepType.IsoR"/>.</summary>
        public IsoRSpacingType IsoSpacing
        {
            get { return this.IsoSpacingSetting.Value; }
            set
            {
                IsoSpacingSetting.Value = value;
            }
        }

        /// <summary>Gets the step size setting. </summary>
        public override IDoubleSetting StepSize
        {
            get { return StepSizeSetting; }
        }

        public override double[] SweepPoints
        {
            get
            {
                // Stored SourceValues are kept in the From variable's unit. The getter converts
                // them into the current display unit.
                return InvokeServices.DoInvoke(() =>
                {
                    return UnitServices.ConvertTo(unitReferences.Value, this.SweepParams.SourceValues.Value, this.SweepParams.From.Unit, this.SweepParams.FromToDisplayUnit.Value);
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Does the reverse conversion, from display unit back to the From unit, so
                    // SourceValues never holds display-unit numbers.
                    var from = UnitServices.ConvertTo(unitReferences.Value, value, this.SweepParams.FromToDisplayUnit.Value, this.SweepParams.From.Unit);
                    this.SweepParams.SourceValues.Value = from;
                });
            }
        }

        public override void ExportSweepPoints(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Runs the export as a blocking action that reports progress. The file is written
                // with the display unit, the y-axis unit and the current unit references.
                using (var action = BlockingActionFactory.CreateBlockingAction((MeasurementProgressEventHandler reportProgress) =>
                {
                    DataExportHelper.ExportSweepPoints(this.SweepParams.SourceValues.Value,
                        this.SweepParams.FromToDisplayUnit.Value,
                        this.getYAxisUnit(),
                        this.unitReferences.Value,
                        fileName, reportProgress);
                }, true))
                {
                    action.Start();
                    if (action.Exception != null)
                    {
                        var exception = action.Exception;
                        // Failures thrown inside the action can arrive wrapped in a
                        // TargetInvocationException. One level is unwrapped so that an APException
                        // from the export is rethrown unchanged, and anything else is reported as
                        // APError.Failure.
                        if (exception is System.Reflection.TargetInvocationException) exception = exception.InnerException;
                        if (exception is APException) throw exception;
                        throw ApiExtensions.MakeException(APError.Failure, exception);
                    }
                }
            });
        }

        public override void ImportSweepPoints(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                using (new InvokeServices.WaitingCursor())
                {
                    using (var action = BlockingActionFactory.CreateBlockingAction((MeasurementProgressEventHandler reportProgress) =>
                    {
                        DoImport(this.SweepParams, this.unitReferences.Value, fileName, reportProgress);
                    }, true))
                    {
                        // Tells the action that the total progress length may change while the
                        // import runs.
                        action.IsProgressLengthConstant = false;
                        action.Start();
                        if (action.Exception != null)
                        {
                            var exception = action.Exception;
                            if (exception is System.Reflection.TargetInvocationException) exception = exception.InnerException;
                            if (exception is APException) throw exception;
                            // A CancelException ends the import without an error. SourceValues
                            // keeps its old contents, because DoImport assigns only after the
                            // reader returns.
                            var cancel = exception as Om.Common.CancelException;
                            if (cancel == null) throw ApiExtensions.MakeException(APError.Failure, exception);
                        }
                    }
                }
            });
        }
        /// <summary>Imports the sweep points from a file.</summary>
        /// <param name="fileName">Name of the file to be imported.</param>
        /// <param name="progress">The progress event handler.</param>

        private static void DoImport(SweepParamsBase sweepParams, IReferencedValues unitRefs, string fileName, MeasurementProgressEventHandler progress)
        {
            // Passes both the stored From unit and the display unit to the reader. The whole
            // result is then written to SourceValues in one assignment.
            var newValues = DataImport.ImportSweepPoints(sweepParams.From.Unit, sweepParams.FromToDisplayUnit.Value, unitRefs, fileName, progress);
            sweepParams.SourceValues.Value = newValues.ToArray();
        }

        public void ConfigureDataPoints(double min, double max, int numPoints, bool isLog)
        {
            InvokeServices.DoInvoke(() =>
            {
                // From, To, Points and StepType go into one CommitMultipleChanges call instead of
                // four separate writes. isLog true selects Log and false selects Linear.
                // IsoRSpacing is left untouched.
                var changes = new List<StatebaseChange>
                {
                    new ScalarChange(SweepParams.From,min),
                    new ScalarChange(SweepParams.To,max),
                    new ScalarChange(SweepParams.Points,numPoints),
                    new ScalarChange(SweepParams.StepType,isLog ? SweepStepType.Log : SweepStepType.Linear),
                };
                State.Facade.OmManager.Instance.CommitMultipleChanges(changes, false);
            });
        }

        /// <summary> Sets an Iso sweep range with the specified Start and Stop frequencies and type of point spacing. </summary>
        /// <param name="min">Start frequency.</param>
        /// <param name="max">Stop frequency.</param>
        /// <param name="isoSpacing">Iso-Octave, Iso-1/3, or Iso-1/6.</param>
        public void ConfigureIsoDataPoints(double min, double max, IsoRSpacingType isoSpacing)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Unlike ConfigureDataPoints, this leaves Points as it is. It sets StepType to
                // IsoR together with the spacing in one commit.
                var changes = new List<StatebaseChange>
                {
                    new ScalarChange(SweepParams.From,min),
                    new ScalarChange(SweepParams.To,max),
                    new ScalarChange(SweepParams.StepType,SweepStepType.IsoR),
                    new ScalarChange(SweepParams.IsoRSpacing,isoSpacing),
                };
                State.Facade.OmManager.Instance.CommitMultipleChanges(changes, false);
            });
        }

        public Unit FromUnit { get { return this.SweepParams.From.Unit; } }
        public Unit ToUnit { get { return this.SweepParams.To.Unit; } }

        /// <summary>
        /// Writing here changes only the unit used to present points; the stored values stay in the
        /// From unit.
        /// </summary>
        public override Unit FromToDisplayUnit { get { return this.SweepParams.FromToDisplayUnit.Value; } set { this.SweepParams.FromToDisplayUnit.Value = value; } }

        public override double DefaultFrom { get { return this.SweepParams.defaultFrom; } }

        public override double DefaultTo { get { return this.SweepParams.defaultTo; } }

        /// <summary>
        /// Explicit interface implementation that forwards to the overridden SweepPoints, so both
        /// paths convert units the same way.
        /// </summary>
        double[] ISweepPoints.SweepPoints
        {
            get { return this.SweepPoints; }
            set { this.SweepPoints = value; }
        }

        /// <summary>
        /// Reports the From variable's unit, which is the unit SourceValues is stored in.
        /// </summary>
        public override Unit FromToBaseUnit
        {
            get { return this.FromUnit; }
        }

        /// <summary>
        /// Calls the delegate on every read, so the value tracks the current y-axis unit.
        /// </summary>
        public override Unit FixedAxisUnit { get { return this.getYAxisUnit(); } }

        public override IReferencedValues UnitReferences { get { return this.unitReferences.Value; } }

        protected override void Dispose(bool disposing)
        {
            // Runs only when disposing is true. Each setting is disposed and then set to null, so
            // properties that read these settings cannot be used after disposal.
            if (disposing == true)
            {
                this.unitReferences = null;
                this.getYAxisUnit = null;
                this.SweepStepTypeSetting.Dispose();
                this.SweepStepTypeSetting = null;
                this.StepSizeSetting.Dispose();
                this.StepSizeSetting = null;
                this.IsoSpacingSetting.Dispose();
                this.IsoSpacingSetting = null;
                this.NumberOfPointsSetting.Dispose();
                this.NumberOfPointsSetting = null;
                this.StartSetting.Dispose();
                this.StartSetting = null;
                this.StopSetting.Dispose();
                this.StopSetting = null;
            }
        }

        public override HelpContextId HelpId
        {
            get { return HelpContextId.EditSweepPointsDialog; }
        }

        /// <summary>
        /// Recomputed on every read from the current fixed axis unit.
        /// </summary>
        public override string SourceName
        {
            get { return GetColumnName(); }
        }

        public IDoubleSetting Start
        {
            get { return StartSetting; }
        }

        public IDoubleSetting Stop
        {
            get { return StopSetting; }
        }

        public bool IsActive
        {
            // Reads the sweep-wide Active flag. ComputeParamActive uses the same flag for Start
            // and Stop.
            get { return this.SweepParams.Active.Value; }
        }

        /// <summary>
        /// Forwards subscriptions to the Active variable's ValueChanged event, so handlers receive
        /// that variable's notifications.
        /// </summary>
        public event EventHandler IsActiveChanged
        {
            add { this.SweepParams.Active.ValueChanged += value; }
            remove { this.SweepParams.Active.ValueChanged -= value; }
        }
    }
}
