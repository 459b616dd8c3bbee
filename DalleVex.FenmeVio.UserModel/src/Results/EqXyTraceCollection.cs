using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The traces of an EQ result, one for each trace kind of its list, in the list's order. The
    /// trace of a kind is made on first use and kept while the kind is in the list; a trace whose
    /// kind leaves the list is disposed.
    /// </summary>
    internal class EqXyTraceCollection : DerivedTraceCollection<IEqXyDataTrace>, IEqXyResultDataTraceCollection, IDisposable
    {
        private readonly TraceConfigListKind _traceConfigs;
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        private readonly IIntKind_ReadOnly _numTraces;
        private readonly EqGraphKind _eqGraph;
        private readonly Dictionary<EqTraceConfigKind, EqXyTraceConfig> _traces = new Dictionary<EqTraceConfigKind, EqXyTraceConfig>();

        /// <param name="traceConfigs">The result's trace kinds.</param>
        /// <param name="unitRefs">The references the curves' levels are converted with.</param>
        /// <param name="numTraces">The channels of the input the result measures, which a trace's channel lies within.</param>
        /// <param name="eqGraph">The graph a trace's curve is edited on.</param>
        internal EqXyTraceCollection(TraceConfigListKind traceConfigs, ICustomKind_ReadOnly<ReferencedValues> unitRefs, IIntKind_ReadOnly numTraces, EqGraphKind eqGraph)
            : base(traceConfigs)
        {
            _traceConfigs = traceConfigs;
            _unitRefs = unitRefs;
            _numTraces = numTraces;
            _eqGraph = eqGraph;
            _traceConfigs.ConfigArrayChanged += OnConfigArrayChanged;
        }

        public override IEqXyDataTrace this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, Count);
                    return (IEqXyDataTrace)GetTraceConfig(_traceConfigs.Items[index]);
                });
            }
        }

        /// <summary>Adds a trace at the end, with the list's defaults, and gives it.</summary>
        public IEqXyDataTrace Add()
        {
            return InvokeServices.DoInvoke(() =>
            {
                var configs = new List<IDataConfig>(_traceConfigs.GetConfigArray()) { _traceConfigs.CreateNewConfig() };
                _traceConfigs.SetConfigArray(configs.ToArray());
                return (IEqXyDataTrace)GetTraceConfig(_traceConfigs.Items[configs.Count - 1]);
            });
        }

        /// <summary>The trace of a trace kind of this result.</summary>
        public EqXyTraceConfig GetTraceConfig(EqTraceConfigKind configKind)
        {
            EqXyTraceConfig trace;
            if (!_traces.TryGetValue(configKind, out trace))
            {
                trace = new EqXyTraceConfig(configKind, _traceConfigs, _unitRefs, _numTraces, _eqGraph);
                _traces.Add(configKind, trace);
            }
            return trace;
        }

        private void OnConfigArrayChanged(object sender, EventArgs e)
        {
            foreach (EqTraceConfigKind gone in _traces.Keys.Where(k => !_traceConfigs.Items.Contains(k)).ToList())
            {
                _traces[gone].Dispose();
                _traces.Remove(gone);
            }
        }

        public void Dispose()
        {
            _traceConfigs.ConfigArrayChanged -= OnConfigArrayChanged;
            foreach (EqXyTraceConfig trace in _traces.Values)
                trace.Dispose();
            _traces.Clear();
        }
    }

    /// <summary>
    /// One trace of an EQ result: a channel of a data set of the source with an EQ curve of the
    /// project applied. Its curve is chosen, loaded and edited as the input and output EQs are;
    /// its settings live in its trace kind.
    /// </summary>
    public class EqXyTraceConfig : IoEqSettings, IEqXyDataTrace
    {
        private readonly EqTraceConfigKind _config;
        private readonly TraceConfigListKind _traceConfigs;
        private readonly IIntKind_ReadOnly _numTraces;

        internal EqXyTraceConfig(EqTraceConfigKind config, TraceConfigListKind traceConfigs, ICustomKind_ReadOnly<ReferencedValues> unitRefs, IIntKind_ReadOnly numTraces, EqGraphKind eqGraph)
            : base(false, config.EqHandle, config.EqTable, null, unitRefs, eqGraph, config.EditEnabled,
                handle => config.SelectEqTable(handle, unitRefs.Value),
                (fileName, replaceIfExists, invert, renameIfInverted, fromApi) =>
                    config.SelectEqTable(EqCurveFiles.Load(fileName, replaceIfExists, invert, renameIfInverted, unitRefs.Value), unitRefs.Value),
                ReportLabel.EqLevelMaxLimit)
        {
            _config = config;
            _traceConfigs = traceConfigs;
            _numTraces = numTraces;
        }

        /// <summary>The trace kind this trace edits.</summary>
        public EqTraceConfigKind ConfigKind => _config;

        public string Name
        {
            get { return InvokeServices.DoInvoke(() => _config.Name.Value); }
            set { InvokeServices.DoInvoke(() => _config.Name.Value = value); }
        }

        /// <summary>Takes the trace out of its result.</summary>
        public void Delete()
        {
            InvokeServices.DoInvoke(() => _traceConfigs.SetConfigArray(_traceConfigs.GetConfigArray().Where(c => c != _config).ToArray()));
        }

        /// <summary>The channel of the source; one past the input's channels is refused.</summary>
        public InputChannelIndex Channel
        {
            get { return InvokeServices.DoInvoke(() => (InputChannelIndex)_config.SelectedCh.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange((int)value, _numTraces.Value);
                    _config.SelectedCh.Value = (int)value;
                });
            }
        }

        /// <summary>
        /// The most recent data set of the source, or a specific one. Switching to a specific data
        /// set without one chosen takes the first measured one.
        /// </summary>
        public MeterDataSetType DataSetType
        {
            get { return InvokeServices.DoInvoke(() => _config.DataSetType.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    bool chosen = _config.SpecificAcq.Value > 0;
                    _config.SetDataSet(value, chosen ? _config.SpecificAcq.Value : 1, chosen ? _config.SourceDataSetType.Value : SourceDataType.Measured);
                });
            }
        }

        /// <summary>The specific data set (from 1), -1 for the most recent; setting one takes the trace from it.</summary>
        public int SourceDataSet
        {
            get { return InvokeServices.DoInvoke(() => _config.SpecificAcq.Value); }
            set { InvokeServices.DoInvoke(() => _config.SetDataSet(MeterDataSetType.Specific, value, _config.SourceDataSetType.Value)); }
        }

        /// <summary>Whether the specific data set is a measured or an imported one; a trace of the most recent data set keeps Measured.</summary>
        public SourceDataType SourceDataSetType
        {
            get { return InvokeServices.DoInvoke(() => _config.SourceDataSetType.Value); }
            set { InvokeServices.DoInvoke(() => _config.SetDataSet(_config.DataSetType.Value, _config.SpecificAcq.Value, value)); }
        }
    }
}
