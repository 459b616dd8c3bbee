/*
 * Represents a derived meter result that applies a chosen statistics function to meter data and
 * manages the list of traces that feed it. The function lives in an EnumSetting built over the
 * config. That setting is registered for the UI and the report, and its allowed choices are
 * filtered against the source's view type. The public members run through InvokeServices.DoInvoke.
 * Traces returns a new collection over the same MeterStatisticalKind on every read. Each trace
 * object created by that collection holds the config's TraceConfigs variable and a fixed position
 * in it. Every edit copies the array, changes one entry and assigns a whole new array back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.MeterStatisticalResult")]
    [TelvirixPublicInterface(typeof(IStatisticsMeterFromMeterResult))]
    [TelvirixPublicInterface(typeof(IStatisticsMeterFromXYResult))]
    internal class MeterStatisticalResult : DerivedMeterResultBase, IStatisticsMeterFromMeterResult, IStatisticsMeterFromXYResult
    {
        /// <summary>
        /// Kept so Traces and ResultTypeDescription can reach the config after construction;
        /// Dispose sets it to null.
        /// </summary>
        private MeterStatisticalKind _meterConfig;

        public MeterStatisticalResult(ResultParameters resultParameters, MeterStatisticalKind config)
            : base(resultParameters, config)
        {
            _meterConfig = config;
            // The validator reads Source.ViewType each time it is called, not once here, so the
            // choices it allows follow the source's current view type.
            FunctionSetting = new EnumSetting<MeterStatisticsFunctionType>(config.Function, IsSupportedFunctionType);
            AddParameter(ReportLabel.StatisticsMeter, FunctionSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        private bool IsSupportedFunctionType(MeterStatisticsFunctionType funcType)
        {
            // Arithmetic and logarithmic means both depend on the geometric-mean capability of the
            // view type, and RMS depends on the RMS capability; any other function is accepted
            // without a check.
            switch (funcType)
            {
                case MeterStatisticsFunctionType.ArithmeticMean:
                case MeterStatisticsFunctionType.LogarithmicMean:
                    return MeasurementContextKind.CanCalculateGeometricMean(Source.ViewType);

                case MeterStatisticsFunctionType.RootMeanSquare:
                    return MeasurementContextKind.CanCalculateRms(Source.ViewType);
            }

            return true;
        }

        [TelvirixPublicProperty(145, InspectableByUserInterface = true, PublicInspectable = true)]
        public EnumSetting<MeterStatisticsFunctionType> FunctionSetting { get; private set; }

        /// <summary>
        /// Hands the function setting to the base class as its generic operation setting.
        /// </summary>
        protected override IEnumSetting OperationSetting
        {
            get
            {
                return FunctionSetting;
            }
        }

        /// <summary>
        /// The null-conditional lets a second Dispose call pass, because FunctionSetting is already
        /// null by then.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _meterConfig = null;
            FunctionSetting?.Dispose();
            FunctionSetting = null;
            base.Dispose(disposing);
        }

        [TelvirixPublicProperty(146)]
        public MeterStatisticsFunctionType Function
        {
            get
            {
                return FunctionSetting.Value;
            }

            set
            {
                FunctionSetting.Value = value;
            }
        }

        [TelvirixPublicProperty(147)]
        public IStatisticsMeterDataTraceCollection Traces
        {
            get
            {
                // Each read builds a new collection object over the same config, so two reads
                // share state only through the config's TraceConfigs variable.
                return InvokeServices.DoInvoke(() =>
                {
                    return new MeterStatisticalDataTraceCollection(_meterConfig);
                });
            }
        }

        public override string ResultTypeDescription
        {
            get
            {
                // Reads the function from the config variable rather than through FunctionSetting,
                // then looks up its resource string.
                return ResourceService.GetString(_meterConfig.Function.Value);
            }
        }

        /// <summary>
        /// Indexes the config's trace list; the indexer and Add both return trace objects that hold
        /// only the TraceConfigs variable and a position.
        /// </summary>
        private class MeterStatisticalDataTraceCollection : DerivedTraceCollection<IStatisticsMeterDataTrace>, IStatisticsMeterDataTraceCollection
        {
            private readonly MeterStatisticalKind _resultKind;

            public MeterStatisticalDataTraceCollection(MeterStatisticalKind resultKind)
                : base(resultKind)
            {
                _resultKind = resultKind;
            }

            public override IStatisticsMeterDataTrace this[int index]
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                        {
                            // The index is checked against the current TraceConfigs length only
                            // when the trace object is created; the returned object does not check
                            // it again later.
                            UserModelUtils.CheckRange(index, _resultKind.TraceConfigs.Value.Length);
                            return new MeterStatisticalDataTrace(_resultKind, index);
                        });
                }
            }

            public IStatisticsMeterDataTrace Add()
            {
                return InvokeServices.DoInvoke(() =>
                    {
                        // Copy, append, replace: with two existing configs, the new one lands at
                        // index 2, which is Count - 1 and becomes the returned trace's index.
                        List<MeterDataConfig> configs = new List<MeterDataConfig>(_resultKind.TraceConfigs.Value);
                        // The new entry comes from the config's own CreateNewConfig and is cast to
                        // MeterDataConfig.
                        MeterDataConfig meterDataConfig = (MeterDataConfig)_resultKind.CreateNewConfig();
                        configs.Add(meterDataConfig);
                        _resultKind.TraceConfigs.Value = configs.ToArray();

                        return new MeterStatisticalDataTrace(_resultKind, configs.Count - 1);
                    });
            }
        }

        [TelvirixPublicType]
        private class MeterStatisticalDataTrace : MarshalByRefObject, IStatisticsMeterDataTrace
        {
            /// <summary>
            /// Holds the variable rather than a snapshot, so every read sees the current array; the
            /// index is fixed, so after a Delete at a lower position this object addresses
            /// whichever config has moved into its slot.
            /// </summary>
            private readonly ICustomKind_ReadWrite<MeterDataConfig[]> traceConfigs;
            private readonly int configIndex;

            public MeterStatisticalDataTrace(MeterStatisticalKind resultKind, int configIndex)
            {
                this.traceConfigs = resultKind.TraceConfigs;
                this.configIndex = configIndex;
            }

            [TelvirixPublicProperty(904, true, 903)]
            public string Name
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                        {
                            return traceConfigs.Value[configIndex].Name;
                        });
                }
                
                set
                {
                    InvokeServices.DoInvoke(() =>
                        {
                            // Renaming clones the config with the new name and stores a new array;
                            // the existing array is not edited in place.
                            List<MeterDataConfig> configs = new List<MeterDataConfig>(traceConfigs.Value);
                            configs[configIndex] = (MeterDataConfig)configs[configIndex].CloneWithNewName(value);
                            traceConfigs.Value = configs.ToArray();
                        });
                }
            }

            [TelvirixPublicMethod(144)]
            public void Delete()
            {
                InvokeServices.DoInvoke(() =>
                {
                    List<MeterDataConfig> configs = new List<MeterDataConfig>(traceConfigs.Value);
                    // Removing an entry shifts every later config down by one, while other trace
                    // objects keep their old indices.
                    configs.RemoveAt(configIndex);
                    traceConfigs.Value = configs.ToArray();
                });
            }

            [TelvirixPublicProperty(905, true, 902)]
            public bool AllChannels
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                        {
                            return traceConfigs.Value[configIndex].AllChannels;
                        });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                        {
                            List<MeterDataConfig> configs = new List<MeterDataConfig>(traceConfigs.Value);
                            // SetAllChannels returns the config to store, and that config is
                            // written into the copied list before the array is replaced.
                            configs[configIndex] = configs[configIndex].SetAllChannels(value);
                            traceConfigs.Value = configs.ToArray();
                        });
                }
            }

            [TelvirixPublicMethod(908, true, false)]
            public void SelectChannel(InputChannelIndex ch, bool selected)
            {
                // The enum overload passes the channel's numeric value to the int overload.
                SelectChannel((int)ch, selected);
            }

            [TelvirixPublicMethod(908, true, true)]
            public void SelectChannel(int ch, bool selected)
            {
                InvokeServices.DoInvoke(() =>
                {
                    List<MeterDataConfig> configs = new List<MeterDataConfig>(traceConfigs.Value);
                    // The channel is checked against this trace's SelectedChs length before its
                    // flag is changed.
                    UserModelUtils.CheckRange(ch, configs[configIndex].SelectedChs.Length);
                    configs[configIndex] = configs[configIndex].SelectChannel(ch, selected);
                    traceConfigs.Value = configs.ToArray();
                });
            }

            [TelvirixPublicMethod(909, true, false)]
            public bool IsChannelSelected(InputChannelIndex ch)
            {
                return IsChannelSelected((int)ch);
            }

            [TelvirixPublicMethod(909, true, true)]
            public bool IsChannelSelected(int ch)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Reading checks the channel against a fixed bound of 16, then indexes
                    // SelectedChs directly.
                    UserModelUtils.CheckRange(ch, 16);
                    return traceConfigs.Value[configIndex].SelectedChs[ch];
                });
            }
        }
    }
}
