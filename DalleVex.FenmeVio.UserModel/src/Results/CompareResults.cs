/*
 * Exposes a compare analyzer's result, whose configuration is the CompareResultKind held by the
 * base class. Serialization adds one report parameter per trace configuration after the base
 * parameters, and the trace list, selections and edit properties are all read from that same kind.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using static DalleVex.FenmeVio.UserModel.Reports.ReportSection;
using DalleVex.FenmeVio.UserModelServices;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core.Services;
using Id = DalleVex.FenmeVio.State.TelviRix500Strings.Sequences.ResultSetting.AnalyzerType.Compare;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class CompareResult : AppendedGraphResult, ICompareXYResult
    {
        internal CompareResult(ResultParameters resultParameters, CompareResultKind config)
            : base(resultParameters, config)
        {

        }

        public new CompareResultKind ResultKind { get { return (CompareResultKind)base.ResultKind; } }


        public override void SerializeResultParameters(Result result)
        {
            base.SerializeResultParameters(result);

            // Labels are numbered upward from OutputConnector1, so three trace configs take
            // OutputConnector1 and the next two enum values.
            int labelIx = (int)ReportLabel.OutputConnector1;
            foreach (CompareTraceConfig ctc in ResultKind.TraceConfig.TraceConfigs.Value)
            {
                result.AddParameter((ReportLabel)labelIx, ctc.Name, ctc.ToString());
                ++labelIx;
            }
        }

        public override bool HasDataProperties => true;

        /// <summary>
        /// Null unless a subclass overrides it; it is passed into the derived edit properties
        /// below.
        /// </summary>
        protected virtual IStringSetting TargetResultSetting => null;

        public override DerivedResultProperties DerivedResultEditProperties => new DerivedResultProperties(
                DerivedResultPropertyType.XyDerived, this, TargetResultSetting, null, ResultKind.TraceConfig, null);

        public bool CanSelectTraceType => ResultKind.CanSelectTraceType;

        /// <summary>
        /// Uses the first source's trace labels, or the single default text when there is no source
        /// or it returns null.
        /// </summary>
        public IEnumerable<string> TraceSelections => ResultKind.Sources.FirstOrDefault()?.GetTraceIndexLabels() ?? new string[] { Id.Text.DEFAULT };

        public override bool HasActiveAcquisition => false;

        /// <summary>
        /// Builds a new collection on each read, wrapped in DoInvoke.
        /// </summary>
        public ICompareXYDataTraceCollection Traces => DoInvoke(() => new CompareDataTraceCollection(ResultKind));
    }

    class CompareLevelAndDistortionResult : CompareResult, ICompareLevelAndDistortionResult
    {
        public CompareLevelAndDistortionResult(ResultParameters resultParameters, CompareResultKind config)
                        : base(resultParameters, config)
        {

        }

        /// <summary>
        /// Returns the base collection cast to the level-and-distortion interface.
        /// </summary>
        public new ICompareLevelAndDistortionDataTraceCollection Traces { get { return (ICompareLevelAndDistortionDataTraceCollection)base.Traces; } }
    }
}
