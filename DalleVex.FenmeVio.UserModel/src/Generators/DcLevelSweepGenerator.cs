/*
 * Wraps a DC-level sweep generator kind in the base generator. Its sweep definition lives in one
 * BasicSweepParameters object built in the constructor. Start, stop, point count, explicit sweep
 * points, step type and display unit all read and write that one object, so it is the state these
 * members share. The same object appends its settings to the report after the base settings. It is
 * released on dispose, and after that InternalSweepParams is null and every member that reaches
 * through it throws. Amplitudes are left off the report, and OutputAmplitude returns null.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.Om;
using Stv = DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>Sweeps DC level, measuring DC level and optionally noise</summary>
    public class DcLevelSweepGenerator : BaseGenerator, IDcLevelSweepGenerator, IInternalSweepGenerator, ISweepPoints
    {
        #region Fields
        /// <summary>
        /// Kept so the constructor can take the sweep parameters from this generator kind.
        /// </summary>
        private readonly DcLevelSweepGeneratorKind _generator;
        #endregion  
        #region Constructor

        internal DcLevelSweepGenerator(DcLevelSweepGeneratorKind gen, SignalPathSetupContext setup) : base(setup, gen, null)
        {
            _generator = gen;
            var refs = SetupContext.UnitReferences;
            // The sweep parameters get the setup's unit references and a lambda that always yields
            // Unit.None. They also get the two report labels used when they serialize themselves.
            InternalSweepParams = new BasicSweepParameters(_generator.SweepParams, refs, () => Unit.None, ReportLabel.SweepMode,
                ReportLabel.SweepParameter);
        }

        ///<summary></summary>
        protected override bool IncludeAmplitudesOnReport => false;

        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            // The sweep parameters are released before the base generator, and the property is
            // cleared so later access fails rather than touching a disposed object.
            InternalSweepParams.Dispose();
            InternalSweepParams = null;
            base.Dispose(disposing);
        }
        #endregion
        ///<summary></summary>
        protected override bool IsBitExact => false;

        ///<summary></summary>
        public IDoubleSetting AmplitudeStart => InternalSweepParams.StartSetting;

        ///<summary></summary>
        public IDoubleSetting AmplitudeStop => InternalSweepParams.StopSetting;

        ///<summary></summary>
        public ISweepParameters SweepParameters => InternalSweepParams;

        ///<summary></summary>
        public BasicSweepParameters InternalSweepParams { get; private set; }

        /// <summary>
        /// Adds any settings to the section that were not serialized as standard Setting objects for the Report.
        /// </summary>
        /// <param name="section"></param>
        public override void SerializeReportSettings(ReportSection section)
        {
            // The base settings go in first, then the sweep parameters add theirs, so the sweep
            // entries follow the generator entries in the section.
            base.SerializeReportSettings(section);
            InternalSweepParams.SerializeReportSettings(section);
        }
        
        ///<summary></summary>
        public IReferencedValues UnitReferences { get { return SetupContext.UnitReferences.Value; } }

        ///<summary></summary>
        public int NumberOfPoints
        { 
            // Point count reads and writes go through InvokeServices.DoInvoke, whereas the other
            // sweep members here touch InternalSweepParams directly.
            get { return InvokeServices.DoInvoke(() => InternalSweepParams.NumberOfPoints); }
            set { InvokeServices.DoInvoke(() => InternalSweepParams.NumberOfPoints = value ); }
        }
        ///<summary></summary>
        public double[] SweepPoints
        {
            // Exposes the sweep parameters' own point array property.
            get { return InternalSweepParams.SweepPoints; }
            set { InternalSweepParams.SweepPoints = value; }
        }
        ///<summary></summary>
        public Unit FromToBaseUnit => InternalSweepParams.SweepParams.From.Unit;
        ///<summary></summary>
        public Unit FromToDisplayUnit
        {
            // The display unit is a separate stored value from the From unit, so changing it
            // leaves FromToBaseUnit as it is.
            get { return InternalSweepParams.SweepParams.FromToDisplayUnit.Value; }
            set { InternalSweepParams.SweepParams.FromToDisplayUnit.Value = value; }
        }
        ///<summary></summary>
        public double DefaultFrom => InternalSweepParams.SweepParams.defaultFrom;
        ///<summary></summary>
        public double DefaultTo => InternalSweepParams.SweepParams.defaultTo;
        ///<summary></summary>
        public SweepStepType StepType
        {
            // The step type is read from and written to the shared sweep parameters, like the
            // other sweep members.
            get { return InternalSweepParams.StepType; }
            set { InternalSweepParams.StepType = value; }
        }
        ///<summary></summary>
        public HelpContextId HelpId => HelpContextId.EditSteppedLevelSweepPoints;
        ///<summary></summary>
        public string SourceName => UserModelResources.ColumnHeader_Level;
        ///<summary></summary>
        public Unit FixedAxisUnit => Unit.None;

        ///<summary></summary>
        public override GeneratorChannelCollection OutputAmplitude { get { return null; } }
    }
}
