using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using static DalleVex.FenmeVio.UserModel.Reports.ReportSection;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary> This class is the main entry point for all Eq Trace Results. </summary>
    public class EqXyResult : AppendedGraphResult, IEqXyResult
    {
        private EqXyTraceCollection _traces;

        internal EqXyResult(ResultParameters resultParameters, EqResultKind config) : base(resultParameters, config)
        {
            // The trace count comes from the setup variable for this result's input, so traces
            // follow the input they measure.
            _traces = new EqXyTraceCollection(config.TraceConfigList, resultParameters.Setup.UnitReferences, resultParameters.Setup.GetNumTracesVar((config as ResultKindBase).InputIndex), OmManager.Instance.Statebase.LimitOffsetEqGraph);
        }

        /// <inheritdoc cref="IKindBasedUserObject.ResultKind"/>
        public new EqResultKind ResultKind => (EqResultKind)base.ResultKind;

        #region Report related

        /// <inheritdoc cref="IResult.HasDataProperties"/>
        public override bool HasDataProperties => true;

        /// <inheritdoc cref="IResult.SerializeResultParameters"/>
        public override void SerializeResultParameters(Result result)
        {
            base.SerializeResultParameters(result);

            // Trace parameters use consecutive report labels starting at EqLevelMaxLimit, one per
            // trace in list order. The first trace takes EqLevelMaxLimit, the second the next
            // label, and so on, so the label enum must keep that run of values in this order.
            int offset = (int)ReportLabel.EqLevelMaxLimit;
            foreach (var traceConfig in ResultKind.TraceConfigList.Items)
            {
                // Each trace is labelled with its own name and reports its configuration text.
                result.AddParameter((ReportLabel) offset, traceConfig.Name.Value, traceConfig.ToString());
                offset++;
            }
        }
        #endregion

        /// <summary> Gets the TraceConfig object for the given ConfigKind. </summary>
        /// <param name="configKind">A ConfigKind object associated with the Statebase.Results.TraceConfigListKind object.</param>
        /// <returns>A TraceConfig object which can be used to change acquisition configuration values.</returns>
        public EqXyTraceConfig GetTraceConfig(EqTraceConfigKind configKind)
        {
            return _traces.GetTraceConfig(configKind);
        }

        /// <summary> Gets the collection of data traces. </summary>
        /// <value>The collection of data traces.</value>
        public IEqXyResultDataTraceCollection Traces => _traces;

        /// <inheritdoc />
        public override DerivedResultProperties DerivedResultEditProperties => 
            new DerivedResultProperties(DerivedResultPropertyType.XyDerived, this, traceConfigs: ResultKind.TraceConfigList);

        #region IAnalysis Members

        /// <inheritdoc cref="HostSystemUserObject.Dispose()"/>
        protected override void Dispose(bool disposing)
        {
            // Traces are released before the base disposal runs. The field is then cleared, so a
            // second call would fail on the null collection.
            _traces.Dispose();
            _traces = null;
            base.Dispose(disposing);
        }
        #endregion 
    }
}
