/*
 * Represents a derived XY statistics result whose statistics function and source traces can be
 * edited. The function lives in an EnumSetting whose validator consults the source's view type for
 * geometric mean and RMS, and it is registered for UI and report display. Traces are exposed
 * through XYDataTraceCollection and XYDataTrace handles that hold only the shared TraceConfigs
 * property and an index. Every trace edit copies the TraceConfig array, swaps in one rebuilt
 * config and writes the whole array back. Report serialization adds one parameter per trace
 * config, and Dispose releases the function setting once before base disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using static DalleVex.FenmeVio.UserModel.Reports.ReportSection;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class XYStatisticalResult : AppendedGraphResult, IStatisticsXYResult
	{
		/// <summary>
		/// Trace configuration taken from the constructor's kind; serialization and the edit
		/// properties read it, while Traces reads ResultKind.TraceConfig instead.
		/// </summary>
		private readonly TraceConfigKind _traceConfigKind;
		/// <summary>
		/// Guards Dispose so the function setting is released only on the first successful call.
		/// </summary>
		private bool disposed;

        public XYStatisticalResult(ResultParameters resultParameters, XYStatisticalResultKind config) : base(resultParameters, config)
		{
			_traceConfigKind = config.TraceConfig;
			// The validator reads Source.ViewType whenever it is invoked, so whether GeometricMean
			// or Rms is accepted follows the current source's view type.
			this.FunctionSetting = new EnumSetting<XYStatisticsFunctionType>(config.Function, IsSupportedFunctionType);
            this.AddParameter(ReportLabel.XyStatisticsFunctionType, this.FunctionSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
		}

        /// <summary>
        /// Only GeometricMean and Rms are restricted; every other function type is accepted.
        /// </summary>
        private bool IsSupportedFunctionType(XYStatisticsFunctionType funcType)
            => funcType switch{
			XYStatisticsFunctionType.GeometricMean =>   MeasurementContextKind.CanCalculateGeometricMean(Source.ViewType),
			XYStatisticsFunctionType.Rms =>             MeasurementContextKind.CanCalculateRms(Source.ViewType),
			 _ =>                                       true
			};
        

        /// <summary>
        /// Reinterprets the base result kind as the XY statistics kind; Traces takes its
        /// TraceConfig from here.
        /// </summary>
        private XYStatisticalResultKind ResultKind => (XYStatisticalResultKind)base.ResultKind;

        public override void SerializeResultParameters(Result result)
        {
            base.SerializeResultParameters(result);

			// Labels are assigned by integer increment from XYStatistics_TraceX_Used: with three
			// trace configs the parameters use that label's value, value+1 and value+2, so the nth
			// trace gets the enum member numbered base plus n.
			int traceUsedParamLabel = (int)ReportLabel.XYStatistics_TraceX_Used;

			foreach (var traceConfig in _traceConfigKind.TraceConfigs.Value)
			{
				result.AddParameter((ReportLabel)traceUsedParamLabel, traceConfig.Name, traceConfig.ToString());
				traceUsedParamLabel++;
			}
        }

        public EnumSetting<XYStatisticsFunctionType> FunctionSetting { get; private set; }

        public override bool HasActiveAcquisition => false;

        protected override void Dispose(bool disposing)
        {
			if (disposed)
			{
				return;
			}

			// The finally makes base disposal run even if disposing the function setting throws;
			// in that case disposed stays false.
			try
			{
                this.FunctionSetting.Dispose();
                this.FunctionSetting = null;

				disposed = true;
			}
			finally
			{
            	base.Dispose(disposing);
			}
        }

        public override bool HasDataProperties => true;

        /// <summary>
        /// Builds a new properties object on each access, carrying this result, the function
        /// setting and the trace kind for editing XY-derived data.
        /// </summary>
        public override DerivedResultProperties DerivedResultEditProperties => new DerivedResultProperties(DerivedResultPropertyType.XyDerived, this, null, FunctionSetting, _traceConfigKind);

        public XYStatisticsFunctionType Function
        {
            get => FunctionSetting.Value;
            set => FunctionSetting.Value = value;
        }

        /// <summary>
        /// The description follows the current function, looked up as a resource string.
        /// </summary>
        public override string ResultTypeDescription => ResourceService.GetString(Function);

        /// <summary>
        /// Each access wraps the current TraceConfig kind in a fresh collection; the collection and
        /// its trace handles read live values on every call instead of caching them.
        /// </summary>
        public IXYDataTraceCollection Traces
            => InvokeServices.DoInvoke(() => new XYDataTraceCollection(ResultKind.TraceConfig));

        /// <summary>
        /// Handle onto one entry of the shared trace config array, identified only by position. It
        /// never changes an entry in place: each setter copies the array into a list, replaces the
        /// entry at _index with a newly built config and assigns the whole array back. After a
        /// Delete or the removal of an earlier entry, the same index addresses whatever config now
        /// sits in that slot.
        /// </summary>
        private class XYDataTrace : MarshalByRefObject, IXYLevelAndDistortionDataTrace
        {
            private readonly Om.Common.ICustomKind_ReadWrite<TraceConfig[]> _traceConfigs;
            private readonly int _index;

            public XYDataTrace(Om.Common.ICustomKind_ReadWrite<TraceConfig[]> traceConfigs, int index)
            {
                _traceConfigs = traceConfigs;
                _index = index;
            }

            public string Name
            {
                get => InvokeServices.DoInvoke(() => _traceConfigs.Value[_index].Name);
                set => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    // Renaming keeps every other field by cloning the existing config under the
                    // new name.
                    newConfigs[_index] = (TraceConfig)newConfigs[_index].CloneWithNewName(value);
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public void Delete()
            {
                InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    // Removal shifts later entries down, so handles with higher indexes then
                    // address the entry that followed their old one.
                    newConfigs.RemoveAt(_index);
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public XYDataSetType DataSetType
            {
                get => InvokeServices.DoInvoke(() => _traceConfigs.Value[_index].DataSetType);
                set => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    TraceConfig newConfig;
                    // Each data set type has its own factory, and name, channel flags and selected
                    // traces carry over unchanged. A value outside the three handled types throws
                    // ArgumentException before anything is written back.
                    switch (value)
                    {
                        case XYDataSetType.All:
                            newConfig = TraceConfig.All(oldConfig.Name, oldConfig.AllChannels,
                                oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.MostRecent:
                            newConfig = TraceConfig.MostRecent(oldConfig.Name, oldConfig.AllChannels,
                                oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.Specific:
                            int source;
                            SourceDataType sourceType;
                            // The Specific factory is given a positive acquisition: if the old
                            // SpecificAcq is zero or negative, the new config uses acquisition 1
                            // with Sample data; otherwise the old acquisition and source type are
                            // kept.
                            if (oldConfig.SpecificAcq > 0)
                            {
                                source = oldConfig.SpecificAcq;
                                sourceType = oldConfig.SourceDataSetType;
                            }
                            else
                            {
                                source = 1;
                                sourceType = SourceDataType.Sample;
                            }
                            newConfig = TraceConfig.Specific(oldConfig.Name, source, sourceType, oldConfig.AllChannels,
                                oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        default:
                            throw new ArgumentException();
                    }
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public int SourceDataSet
            {
                get => InvokeServices.DoInvoke(() => _traceConfigs.Value[_index].SpecificAcq);
                set => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    // Setting the acquisition always builds a Specific config, so a trace of type
                    // All or MostRecent becomes Specific, and the value is passed through without
                    // the fallback to 1 that the other setters apply.
                    var newConfig = TraceConfig.Specific(oldConfig.Name, value, oldConfig.SourceDataSetType,
                        oldConfig.AllChannels,
                        oldConfig.SelectedChs, oldConfig.SelectedTraces);
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public SourceDataType SourceDataSetType
            {
                get => InvokeServices.DoInvoke(() => _traceConfigs.Value[_index].SourceDataSetType);
                set => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    // Also always produces a Specific config, keeping the old SpecificAcq as it is
                    // even when it is not positive.
                    var newConfig = TraceConfig.Specific(oldConfig.Name, oldConfig.SpecificAcq, value,
                        oldConfig.AllChannels,
                        oldConfig.SelectedChs, oldConfig.SelectedTraces);
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public bool AllChannels
            {
                get => InvokeServices.DoInvoke(() => _traceConfigs.Value[_index].AllChannels);
                set => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    TraceConfig newConfig;
                    // The existing data set type is kept and only the all-channels flag changes,
                    // with the same Specific fallback to acquisition 1 and Sample as the
                    // DataSetType setter.
                    switch (oldConfig.DataSetType)
                    {
                        case XYDataSetType.All:
                            newConfig = TraceConfig.All(oldConfig.Name, value, oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.MostRecent:
                            newConfig = TraceConfig.MostRecent(oldConfig.Name, value,
                                oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.Specific:
                            int source;
                            SourceDataType sourceType;
                            if (oldConfig.SpecificAcq > 0)
                            {
                                source = oldConfig.SpecificAcq;
                                sourceType = oldConfig.SourceDataSetType;
                            }
                            else
                            {
                                source = 1;
                                sourceType = SourceDataType.Sample;
                            }
                            newConfig = TraceConfig.Specific(oldConfig.Name, source, sourceType, value,
                                oldConfig.SelectedChs, oldConfig.SelectedTraces);
                            break;
                        default:
                            throw new ArgumentException();
                    }
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public void SelectChannel(InputChannelIndex ch, bool selected) { SelectChannel((int)ch, selected); }
            public void SelectChannel(int ch, bool selected)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    // The flag is written into the array returned by the old config's SelectedChs,
                    // which is then handed to the factory; the range check throws first if ch is
                    // negative or past the array's end.
                    var newSelectedChs = oldConfig.SelectedChs;
                    UserModelUtils.CheckRange(ch, newSelectedChs.Length);
                    newSelectedChs[ch] = selected;
                    TraceConfig newConfig;
                    // The rebuild mirrors AllChannels: same data set type and same Specific
                    // fallback, with only the channel selection replaced.
                    switch (oldConfig.DataSetType)
                    {
                        case XYDataSetType.All:
                            newConfig = TraceConfig.All(oldConfig.Name, oldConfig.AllChannels, newSelectedChs, oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.MostRecent:
                            newConfig = TraceConfig.MostRecent(oldConfig.Name, oldConfig.AllChannels, newSelectedChs,
                                oldConfig.SelectedTraces);
                            break;
                        case XYDataSetType.Specific:
                            int source;
                            SourceDataType sourceType;
                            if (oldConfig.SpecificAcq > 0)
                            {
                                source = oldConfig.SpecificAcq;
                                sourceType = oldConfig.SourceDataSetType;
                            }
                            else
                            {
                                source = 1;
                                sourceType = SourceDataType.Sample;
                            }
                            newConfig = TraceConfig.Specific(oldConfig.Name, source, sourceType, oldConfig.AllChannels, newSelectedChs,
                                oldConfig.SelectedTraces);
                            break;
                        default:
                            throw new ArgumentException();
                    }
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public bool IsChannelSelected(InputChannelIndex ch) { return IsChannelSelected((int)ch); }
            public bool IsChannelSelected(int ch)
                => InvokeServices.DoInvoke(() =>
                {
                    // Reads one channel's flag after the same range check SelectChannel uses;
                    // nothing is written back.
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var selectedChs = newConfigs[_index].SelectedChs;
                    UserModelUtils.CheckRange(ch, selectedChs.Length);
                    return selectedChs[ch];
                });

            public void SelectHarmonic(DistortionHarmonicIndex harmIndex, bool selected) { SelectHarmonic((int)harmIndex, selected); }
            public void SelectHarmonic(int harmIndex, bool selected)
            {
                InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var oldConfig = newConfigs[_index];
                    // Follows the same path as SelectChannel, but on SelectedTraces indexed by
                    // harmonic, leaving the channel selection untouched.
                    var newSelectedTraces = oldConfig.SelectedTraces;
                    UserModelUtils.CheckRange(harmIndex, newSelectedTraces.Length);
                    newSelectedTraces[harmIndex] = selected;
                    TraceConfig newConfig;
                    switch (oldConfig.DataSetType)
                    {
                        case XYDataSetType.All:
                            newConfig = TraceConfig.All(oldConfig.Name, oldConfig.AllChannels, oldConfig.SelectedChs, newSelectedTraces);
                            break;
                        case XYDataSetType.MostRecent:
                            newConfig = TraceConfig.MostRecent(oldConfig.Name, oldConfig.AllChannels, oldConfig.SelectedChs,
                                newSelectedTraces);
                            break;
                        case XYDataSetType.Specific:
                            int source;
                            SourceDataType sourceType;
                            if (oldConfig.SpecificAcq > 0)
                            {
                                source = oldConfig.SpecificAcq;
                                sourceType = oldConfig.SourceDataSetType;
                            }
                            else
                            {
                                source = 1;
                                sourceType = SourceDataType.Sample;
                            }
                            newConfig = TraceConfig.Specific(oldConfig.Name, source, sourceType, oldConfig.AllChannels, oldConfig.SelectedChs,
                                newSelectedTraces);
                            break;
                        default:
                            throw new ArgumentException();
                    }
                    newConfigs[_index] = newConfig;
                    _traceConfigs.Value = newConfigs.ToArray();
                });
            }

            public bool IsHarmonicSelected(DistortionHarmonicIndex harmIndex) { return IsHarmonicSelected((int)harmIndex); }
            public bool IsHarmonicSelected(int harmIndex)
                => InvokeServices.DoInvoke(() =>
                {
                    var newConfigs = new List<TraceConfig>(_traceConfigs.Value);
                    var selectedTraces = newConfigs[_index].SelectedTraces;
                    // Checked against the SelectedTraces length, so an index past the harmonics
                    // held by this config throws rather than returning false.
                    UserModelUtils.CheckRange(harmIndex, selectedTraces.Length);
                    return selectedTraces[harmIndex];
                });
        }

        /// <summary>
        /// Collection view over a TraceConfigKind, which also serves as the base class's config
        /// collection for Count and Remove; both indexers and both Add methods return new
        /// XYDataTrace handles over the TraceConfigs property.
        /// </summary>
        private class XYDataTraceCollection : DerivedTraceCollection<IXYDataTrace>, IXYDataTraceCollection, IXYLevelAndDistortionDataTraceCollection
        {
			private readonly TraceConfigKind _traceConfigKind;

            public XYDataTraceCollection(TraceConfigKind traceConfigKind) : base(traceConfigKind)
            {
				_traceConfigKind = traceConfigKind;
            }

            IXYLevelAndDistortionDataTrace IXYLevelAndDistortionDataTraceCollection.this[int index] =>
                InvokeServices.DoInvoke(() =>
                {
                    // This explicit indexer checks against the TraceConfigs array length, while
                    // the public indexer checks against the base Count.
                    UserModelUtils.CheckRange(index, _traceConfigKind.TraceConfigs.Value.Length);
                    return new XYDataTrace(_traceConfigKind.TraceConfigs, index);
                });

            /// <summary>
            /// Appends a config from the kind's factory and writes back the enlarged array; callers
            /// then address it at the last index.
            /// </summary>
            private void AddTrace()
            {
                var newConfig = (TraceConfig)_traceConfigKind.CreateNewConfig();
                var newConfigs = new List<TraceConfig>(_traceConfigKind.TraceConfigs.Value) { newConfig };
                _traceConfigKind.TraceConfigs.Value = newConfigs.ToArray();
            }

            IXYLevelAndDistortionDataTrace IXYLevelAndDistortionDataTraceCollection.Add() =>
                InvokeServices.DoInvoke(() =>
                {
                    AddTrace();
                    // Count is read after the append, so with two existing traces the new handle
                    // gets index 2.
                    return new XYDataTrace(_traceConfigKind.TraceConfigs, Count - 1);
                });

            /// <summary>
            /// Both Add variants share AddTrace and return a handle to the same last position,
            /// differing only in the interface type returned.
            /// </summary>
            IXYDataTrace IXYDataTraceCollection.Add() =>
                InvokeServices.DoInvoke(() =>
                {
                    AddTrace();
                    return new XYDataTrace(_traceConfigKind.TraceConfigs, Count - 1);
                });


            public override IXYDataTrace this[int index]
                => InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, this.Count);
                    return new XYDataTrace(_traceConfigKind.TraceConfigs, index);
                });
        }
    }
}
