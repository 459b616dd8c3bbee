/*
 * Exposes a sensitivity meter result and its traces to callers, backed by one
 * SensitivityMeterResultKind config that every member reads and writes. The target result is held
 * as a guid in the config, and TargetSetting converts between that guid and a result name. Traces
 * are not stored objects: the collection creates a trace view that holds only the config and an
 * index. Each trace edit copies the config array, changes one entry and writes the whole array
 * back. Reads and writes run inside InvokeServices.DoInvoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using MarshalByRefObject = System.MarshalByRefObject;
using IDataConfig = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.IDataConfig;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// User model for Sensitivity Meter Result.
    /// </summary>
    public class SensitivityMeterResult : MeterResult, ISensitivityMeterResult
    {
        /// <summary>
        /// Shared with the trace collection and with every trace it creates; Dispose clears it.
        /// </summary>
        private SensitivityMeterResultKind _resultKind;

        /// <summary>
        /// User Model for a target result setting.
        /// </summary>
        public StringSetting TargetSetting { get; private set; }


        /// <inheritdoc />
        /// <summary>
        /// Constructor for derived result in user model
        /// </summary>
        public SensitivityMeterResult(ResultParameters resultParameters, SensitivityMeterResultKind config)
            : base(resultParameters, config)
        {
            _resultKind = config;

            // Binds the setting to the config's target guid, so setting a result name stores that
            // result's guid, and an empty guid reads back as the "none" name; no validator is
            // passed.
            TargetSetting = new TargetResultStringSetting(config.TargetResultGuid, resultParameters.ResultCollection, null);
            // Registers the target setting as a parameter that is shown on reports under the input
            // voltage label.
            AddParameter(ReportLabel.InputVoltage, TargetSetting, ResultParameterDisplayType.Report);
        }

        /// <inheritdoc/>
        public override bool HasDataProperties
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc/>
        public override DerivedResultProperties DerivedResultEditProperties => new DerivedResultProperties(DerivedResultPropertyType.MeterDerivedFromMeter,
                 this, TargetSetting, null, _resultKind, null);

        /// <summary>
        /// Target Result Name
        /// </summary>
        public string TargetResultName
        {
            get
            {
                return TargetSetting.Text;
            }
            set
            {
                TargetSetting.Text = value;
            }
        }

        /// <summary>
        /// List of possible comparison results for the current derived result
        /// </summary>
        public string[] TargetResultNames
        {
            get
            {
                return TargetSetting.Values;
            }
        }

        /// <summary>
        /// Dispose of the model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check guards against the setting being absent when Dispose runs.
            TargetSetting?.Dispose();
            TargetSetting = null;
            _resultKind = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// List of traces in the result
        /// </summary>
        public ISensitivityMeterDataTraceCollection Traces => InvokeServices.DoInvoke(() =>
        new SensitivityMeterDataTraceCollection(_resultKind));

        #region Nested Classes

        /// <summary>
        /// Holds only an index into the config's trace array, not a copy of the entry. After a
        /// Delete, later entries shift down by one: with four traces, deleting index 1 makes a view
        /// made earlier for index 2 read what was index 3.
        /// </summary>
        private class SensitivityMeterDataTrace : MarshalByRefObject, ISensitivityMeterDataTrace
        {
            /// <summary>
            /// Trace instance member variables
            /// </summary>
            private readonly SensitivityMeterResultKind _result;

            private readonly int _traceIndex;

            internal SensitivityMeterDataTrace(SensitivityMeterResultKind result, int index)
            {
                _result = result;
                _traceIndex = index;
            }

            /// <inheritdoc/>
            public string Name
            {
                get { return InvokeServices.DoInvoke(() => { return _result.TraceConfigs.Value[_traceIndex].Name; }); }
                set
                {
                    InvokeServices.DoInvoke(() =>
                    {
                        // The array is copied into a list, and the entry at this index is replaced
                        // by the clone that carries the new name. The whole array is then written
                        // back through SetConfigArray.
                        List<IDataConfig> configs = new List<IDataConfig>(_result.GetConfigArray());
                        configs[_traceIndex] = configs[_traceIndex].CloneWithNewName(value);
                        _result.SetConfigArray(configs.ToArray());
                    });
                }
            }

            #region IDerivedDataTrace Members

            /// <inheritdoc/>
            public void Delete()
            {
                InvokeServices.DoInvoke(() =>
               {
                   List<IDataConfig> configs = new List<IDataConfig>(_result.GetConfigArray());
                   // The index is checked against the current count before removal, because the
                   // trace view may be older than the last change to the array.
                   UserModelUtils.CheckRange(_traceIndex, configs.Count);
                   configs.RemoveAt(_traceIndex);
                   _result.SetConfigArray(configs.ToArray());
               });
            }

            /// <inheritdoc/>
            public InputChannelIndex ReferenceChannel
            {
                get
                {
                    // The stored channel is an int and is cast to the InputChannelIndex enum for
                    // callers.
                    return (InputChannelIndex)InvokeServices.DoInvoke(() => _result.TraceConfigs.Value[_traceIndex].RefChannel);
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                    {
                        // This setter edits the typed TraceConfigs array directly rather than
                        // going through GetConfigArray. The new channel is cast back to int.
                        List<SensitivityMeterDataConfig> configs = _result.TraceConfigs.Value.ToList();
                        configs[_traceIndex] = configs[_traceIndex].ChangeRefChannel((int)value);
                        _result.TraceConfigs.Value = configs.ToArray();
                    });
                }
            }

            /// <inheritdoc/>
            public InputChannelIndex ComparisonChannel
            {
                get
                {
                    return (InputChannelIndex)InvokeServices.DoInvoke(() => _result.TraceConfigs.Value[_traceIndex].TargetChannel);
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                    {
                        List<SensitivityMeterDataConfig> configs = _result.TraceConfigs.Value.ToList();

                        configs[_traceIndex] = configs[_traceIndex].ChangeTargetChannel((int)value);
                        _result.TraceConfigs.Value = configs.ToArray();
                    });
                }
            }
            #endregion IDerivedDataTrace Members
        }

        /// <summary>
        /// Creates trace views on demand from the same config, so traces added or deleted elsewhere
        /// show up in Count and the indexer.
        /// </summary>
        private class SensitivityMeterDataTraceCollection : DerivedTraceCollection<ISensitivityMeterDataTrace>, ISensitivityMeterDataTraceCollection
        {
            private readonly SensitivityMeterResultKind _result;

            internal SensitivityMeterDataTraceCollection(SensitivityMeterResultKind result)
                : base(result)
            {
                _result = result;
            }

            /// <inheritdoc />
            public override ISensitivityMeterDataTrace this[int index] =>
                InvokeServices.DoInvoke(() =>
                {
                    // Count comes from the base collection, so an index is validated against the
                    // current number of configs before a view is built.
                    UserModelUtils.CheckRange(index, Count);
                    return new SensitivityMeterDataTrace(_result, index);
                });


            /// <inheritdoc/>
            public ISensitivityMeterDataTrace Add()
            {
                return InvokeServices.DoInvoke(() =>
                {
                    List<IDataConfig> configs = _result
                    .GetConfigArray()
                    .ToList();

                    // The new entry comes from the config's own CreateNewConfig and is appended at
                    // the end of the array.
                    configs.Add(_result.CreateNewConfig());
                    _result.SetConfigArray(configs.ToArray());
                    // Goes through the indexer, so the new last position is range-checked again.
                    // For example, with three configs the array grows to four, and the view
                    // returned is for index 3.
                    return this[configs.Count - 1];
                });
            }
        }
        #endregion
    }
}
