/*
 * Base for meter results computed from other results. A derived meter is either a source meter,
 * built from several trace configs, or derived from a single source and driven by the first trace
 * config. DataSetType, SourceDataSet and SourceDataSetType read that first trace config, or fixed
 * values for a source meter; their setters refuse source meters and store a new one-element trace
 * array built from the current config. Report serialization writes one parameter per channel for
 * source meters, or the chosen data set name for the others. DerivedResultProperties bundles what
 * is needed to edit such a result, and its type depends on the mode.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Reports;
using ReportLabels = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public abstract class DerivedMeterResultBase : MeterResult
    {
        public DerivedMeterKindBase DerivedMeterConfig {get; private set;}
        protected DerivedMeterResultBase(ResultParameters resultParameters, MeterKind config)
            : base(resultParameters, config)
        {
            // The parameter is typed MeterKind, but a config that is not a DerivedMeterKindBase
            // fails this cast and the constructor throws.
            DerivedMeterConfig = (DerivedMeterKindBase)config;
        }

        protected override void Dispose(bool disposing)
        {
            DerivedMeterConfig = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static so subclasses can pass their own typed config, as DataDistributionResult does.
        /// </summary>
        protected static bool ConfigHasDataProperties(DerivedMeterKindBase config) { return config.HasDataSelector; }

        public override void SerializeResultParameters(ReportSection.Result result)
        {
            base.SerializeResultParameters(result);

            if (DerivedMeterConfig.IsSourceMeter)
            {
                var channels = DerivedMeterConfig.TraceConfigs.Value;
                // this produces an obscenely long report, but is needed for cases when you have multiple meters with the same name
                var label = (int)ReportLabels.GraphSourceStart;
                foreach (var chan in channels)
                {
                    result.AddParameter((ReportLabels)label, chan.Name, chan.ToString());
                    label++;
                }
            }
            else
            {
                // Non-source meters report only the first source, found by name in the parent
                // collection, together with the first trace config.
                var parentResult = ParentCollection[DerivedMeterConfig.Sources.First()];
                {
                    var name = string.Empty;

                    var trace = DerivedMeterConfig.TraceConfigs.Value[0];
                    {
                        // Names are fetched without the "All" entry, so indexes map directly to
                        // acquisitions.
                        var sets = parentResult.GetDataSetNames(false);
                        if (sets.Length > 0)
                        {
                            switch (trace.DataSetType)
                            {
                                case MeterDataSetType.MostRecent:
                                    // Most recent means the last name; example: three sets give
                                    // sets[2].
                                    name = sets[sets.Length - 1];
                                    break;

                                case MeterDataSetType.Specific:
                                    // SelectedAcq is one-based: a value of 2 picks sets[1]. When
                                    // it is beyond the list, for example 5 with three sets, a
                                    // resource string built from the type and number is used.
                                    name = sets.Length > (trace.SelectedAcq - 1) ? sets[trace.SelectedAcq - 1] : ResourceService.GetString(trace.DataSetType, trace.SelectedAcq);
                                    break;

                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                        }
                        // The parameter is written even when the parent has no sets, and then its
                        // value is the empty string.
                        result.AddParameter(ReportLabels.DataSet, name);
                    }
                }
            }
        }
        #region properties for defining whether the result has derived result properties or not
        public override bool HasDataProperties { get { return ConfigHasDataProperties(DerivedMeterConfig); } }
        /// <summary>
        /// Null by default; subclasses override it to supply the operation used in the
        /// meter-from-meter edit properties.
        /// </summary>
        protected virtual IEnumSetting OperationSetting { get { return null; } }
        public override DerivedResultProperties DerivedResultEditProperties
        {
            get
            {
                // Results with a single source get no operation setting; source meters get
                // OperationSetting.
                if (!DerivedMeterConfig.IsSourceMeter)
                    return new DerivedResultProperties(DerivedResultPropertyType.MeterDerivedFromXy, this, null, null, DerivedMeterConfig);
                return new DerivedResultProperties(DerivedResultPropertyType.MeterDerivedFromMeter, this, null, OperationSetting, DerivedMeterConfig);
            }
        }
		#endregion

		#region Derived meter data
		public MeterDataSetType DataSetType
        {
            // Source meters always report MostRecent.
            get { return InvokeServices.DoInvoke(() => DerivedMeterConfig.IsSourceMeter ? MeterDataSetType.MostRecent : DerivedMeterConfig.TraceConfigs.Value[0].DataSetType); }

            set
            {
                InvokeServices.DoInvoke(() =>
                    {
                        if (DerivedMeterConfig.IsSourceMeter)
                            throw ApiExtensions.MakeException(APError.PropertyNotAvailableForSourceMeter);

                        var conf = DerivedMeterConfig.TraceConfigs.Value[0];
                        switch (value)
                        {
                            case MeterDataSetType.MostRecent:
                                // Assigning a new one-element array replaces the stored trace list
                                // in a single write.
                                DerivedMeterConfig.TraceConfigs.Value = new[] { conf.MakeMostRecent() };
                                break;

                            case MeterDataSetType.Specific:
                                // An existing Specific selection is kept; coming from MostRecent
                                // starts at acquisition 1. Example: Specific with 3 stays 3,
                                // MostRecent becomes 1.
                                var selectedAcq = conf.DataSetType == MeterDataSetType.Specific ? conf.SelectedAcq : 1;
                                DerivedMeterConfig.TraceConfigs.Value = new[] { conf.MakeSpecific(selectedAcq) };
                                break;

                            default:
                                throw new ArgumentOutOfRangeException("value");
                        }
                    });
            }
        }

        public int SourceDataSet
        {
            // Source meters report -1 because they have no single source data set.
            get { return InvokeServices.DoInvoke(() => DerivedMeterConfig.IsSourceMeter ? -1 : DerivedMeterConfig.TraceConfigs.Value[0].SelectedAcq); }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (DerivedMeterConfig.IsSourceMeter)
                        throw ApiExtensions.MakeException(APError.PropertyNotAvailableForSourceMeter);

                    var conf = DerivedMeterConfig.TraceConfigs.Value[0];
                    // Goes through MakeSpecific, the same call the Specific case of DataSetType
                    // uses.
                    DerivedMeterConfig.TraceConfigs.Value = new[] { conf.MakeSpecific(value) };
                });
            }
        }

        public SourceDataType SourceDataSetType
        {
            // Source meters always report XYData.
            get { return InvokeServices.DoInvoke(() => DerivedMeterConfig.IsSourceMeter ? SourceDataType.XYData : DerivedMeterConfig.TraceConfigs.Value[0].SourceDataSetType); }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (DerivedMeterConfig.IsSourceMeter)
                        throw ApiExtensions.MakeException(APError.PropertyNotAvailableForSourceMeter);

                    var conf = DerivedMeterConfig.TraceConfigs.Value[0];
                    DerivedMeterConfig.TraceConfigs.Value = new[] { conf.ChangeSourceDataType(value) };
                });
            }
        }

        #endregion
    }

    /// <summary>
    /// Used to track the pair of things that are needed to create a result that is derived from another result or a meter.
    /// </summary>
    public class DerivedResultProperties
    {
        /// <summary>
        /// Only the type and the result are required; the setting, trace and tag arguments default
        /// to null and are fixed once built.
        /// </summary>
        internal DerivedResultProperties(DerivedResultPropertyType propertyType, ResultBase result, IStringSetting targetResultSetting = null, IEnumSetting operationSetting = null, IDataConfigCollection traceConfigs = null, object resultTag = null)
        {
            PropertyType = propertyType;
            TargetResultSetting = targetResultSetting;
            OperationSetting = operationSetting;
            Result = result;
            TraceConfigs = traceConfigs;
            ResultTag = resultTag;
        }

        public DerivedResultPropertyType PropertyType { get; }

        public ResultBase Result { get; }
        public IStringSetting TargetResultSetting { get; }
        public IEnumSetting OperationSetting { get; }
        public IDataConfigCollection TraceConfigs { get; }
        public object ResultTag { get; }

    }

}
