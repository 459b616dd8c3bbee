using DalleVex.API;
using System;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Properties;
using IWarning = DalleVex.FenmeVio.UserModelServices.IWarning;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
#if NETFRAMEWORK
using MarshalByRefObject = System.MarshalByRefObject;
#endif

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Sensitivity XY results.
    /// </summary>
    public class SensitivityXyResult : CompareResult, ISensitivityXYResult
    {
        /// <summary>
        /// A setting interface for a target result setting.
        /// </summary>
        public StringSetting TargetSetting { get; private set; }

        internal SensitivityXyResult(ResultParameters resultParameters, SensitivityXyResultKind config)
            : base(resultParameters, config)
        {
            TargetSetting = new TargetResultStringSetting(config.TargetResultGuid, resultParameters.ResultCollection, null);
            AddParameter(ReportLabel.InputVoltage, TargetSetting, ResultParameterDisplayType.Report);
        }

        /// <inheritDoc/>
        protected override FenmeVio.UserModelServices.IStringSetting TargetResultSetting => TargetSetting;

        /// <summary>
        /// Target Result Name
        /// </summary>
        public string TargetResultName
        {
            get
            {
                return this.TargetSetting.Text;
            }
            set
            {
                this.TargetSetting.Text = value;
            }
        }

        /// <summary>
        /// List of possible comparison results for the current derived result
        /// </summary>
        public string[] TargetResultNames
        {
            get
            {
                return this.TargetSetting.Values;
            }
        }

        /// <summary>
        /// Dispose of the model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            TargetSetting?.Dispose();
            TargetSetting = null;
            base.Dispose(disposing);
        }
    }

    internal class TargetResultStringSetting : StringSetting, IWarning
    {
        private readonly ResultCollection _results;
        private readonly IStringKind_ReadWrite _guidVar;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetResultStringSetting"/> class.
        /// </summary>
        /// <param name="sv">the result guid to use as the result. (existence is not validated at construction).</param>
        /// <param name="resultCollection">the collection to cache.</param>
        /// <param name="validator">a validator.</param>
        public TargetResultStringSetting(IStringKind_ReadWrite sv, ResultCollection resultCollection, Func<string, string> validator = null) : base(sv, validator)
        {
            _results = resultCollection;
            _guidVar = sv;
        }

        /// <inheritdoc/>
        public override string Text
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    string strGuid = _guidVar.Value;
                    if (string.IsNullOrEmpty(strGuid))
                    {
                        return ResourceService.ToResourceString(ResourceString.CompareNoneName);
                    }
                    // else use it to search the results.
                    foreach (ResultBase results in _results)
                    {
                        if (results.ResultType.LookupDataAxis() == AxisDataType.Time)
                        {
                            if (string.Compare(results.ResultKind.ResultGuid.ToString(), strGuid, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                return results.Name;
                            }
                        }
                    }
                    return ResourceService.ToResourceString(ResourceString.ManyOrUnknownNameBecauseResultWasDeleted);
                });

            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (string.IsNullOrEmpty(value) || string.Compare(ResourceService.ToResourceString(ResourceString.CompareNoneName), value, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        _guidVar.Value = string.Empty;
                        return;
                    }
                    else
                    {
                        foreach (ResultBase results in _results)
                        {
                            if (results.ResultType.LookupDataAxis() == AxisDataType.Time && string.Compare(results.Name, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                _guidVar.Value = results.ResultKind.ResultGuid.ToString();
                                return;
                            }
                        }
                        throw APError.TargetSensitivityInvalidRef.MakeException();
                    }
                });
            }
        }

        /// <inheritdoc/>
        public override string[] Values
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
                    names.Add(ResourceService.ToResourceString(ResourceString.CompareNoneName));

                    foreach (ResultBase result in _results)
                    {
                        if (result.ResultType.LookupDataAxis() == AxisDataType.Time)
                        {
                            names.Add(result.Name);
                        }
                    }

                    return names.ToArray();
                });

            }
        }

        /// <inheritdoc/>
        public bool HasWarning => InvokeServices.DoInvoke(() =>
            string.Compare(Text, ResourceService.ToResourceString(ResourceString.CompareNoneName), StringComparison.InvariantCultureIgnoreCase) == 0);

        /// <inheritdoc/>
        public string Warning => InvokeServices.DoInvoke(() =>
            HasWarning ? UserModelResources.SensitivityComparisonNone : string.Empty);

        /// <inheritdoc/>
        public event EventHandler WarningChanged
        {
            add { ((IScalarKind)_guidVar).ValueChanged += value; }
            remove { ((IScalarKind)_guidVar).ValueChanged -= value; }
        }
    }
}
