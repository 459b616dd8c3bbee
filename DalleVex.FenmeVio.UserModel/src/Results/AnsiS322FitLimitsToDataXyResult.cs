/*
 * Exposes a fit-limits-to-data XY graph result. The result class keeps a reference file path as a
 * report parameter and hands out a FitLimitToDataXyDataTrace, which edits one entry of the result
 * kind's TraceConfig collection. Reads and writes pass through InvokeServices.DoInvoke. The
 * wrapper never edits an entry in place: each setter copies the config array, swaps in a newly
 * built config at its index and writes the whole array back with SetConfigArray.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using ResultKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.AnsiS322FitLimitsToDataXyResultKind;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class AnsiS322FitLimitsToDataXyResult : AppendedGraphResult, IAnsiS322FitLimitsToDataXyResult
    {
        public StringSetting ReferenceFilePathSetting { get; private set; }

        internal AnsiS322FitLimitsToDataXyResult(ResultParameters resultParameters, ResultKind config) : base(resultParameters, config)
        {
            // Starts from the kind's stored path and is registered under ReferenceFilename with
            // display type Report. ReferenceFilePath reads and writes this same setting, so both
            // show one value.
            ReferenceFilePathSetting = new StringSetting(config.ReferenceFilePath);
            AddParameter(ReportLabel.ReferenceFilename, ReferenceFilePathSetting, ResultParameterDisplayType.Report);
        }

        /// <summary>
        /// Hides the base property with the concrete kind; the cast throws InvalidCastException if
        /// the base kind has another type.
        /// </summary>
        public new ResultKind ResultKind
        {
            get { return (ResultKind) base.ResultKind; }
        }

        public override bool HasDataProperties
        {
            get { return true; }
        }

        /// <summary>
        /// Built anew on each read, with type FloatingLimitsXy, this result and the kind's
        /// TraceConfig collection.
        /// </summary>
        public override DerivedResultProperties DerivedResultEditProperties
        {
            get
            {
                return new DerivedResultProperties(DerivedResultPropertyType.FloatingLimitsXy, this, null, null,
                    ResultKind.TraceConfig);
            }
        }

        public string ReferenceFilePath
        {
            get { return ReferenceFilePathSetting.Value; }
            set { ReferenceFilePathSetting.Value = value; }
        }

        public bool IsReferenceFileValid { get; }

        public void RefreshReferenceFileData()
        {
            InvokeServices.DoInvoke(delegate { ResultKind.RefreshReferenceFileData(); });
        }

        IGraphLimitData IAnsiS322FitLimitsToDataXyResult.UpperLimit
        {
            get { return UpperLimit; }
        }

        IGraphLimitData IAnsiS322FitLimitsToDataXyResult.LowerLimit
        {
            get { return LowerLimit; }
        }

        /// <summary>
        /// Each read returns a new wrapper fixed to index 0 of TraceConfig, so separate reads give
        /// separate objects that edit the same entry.
        /// </summary>
        public IFitLimitToDataXyDataTrace Trace
        {
            get
            {
                return InvokeServices.DoInvoke(delegate { return new FitLimitToDataXyDataTrace(ResultKind.TraceConfig, 0); });
            }
        }

        /// <summary>
        /// Handlers attach directly to TraceConfig's ConfigArrayChanged, so the sender they receive
        /// comes from that event.
        /// </summary>
        public event EventHandler TraceChanged
        {
            add { ResultKind.TraceConfig.ConfigArrayChanged += value; }
            remove { ResultKind.TraceConfig.ConfigArrayChanged -= value; }
        }

        protected override void Dispose(bool disposing)
        {
            ReferenceFilePathSetting?.Dispose();
            ReferenceFilePathSetting = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// MarshalByRefObject handle on one entry of the collection, known only by its index. It keeps
    /// no copy, so each read sees whatever entry sits at that position now.
    /// </summary>
    class FitLimitToDataXyDataTrace : MarshalByRefObject, IFitLimitToDataXyDataTrace
    {
        private readonly FloatingLimitsXyTraceConfigCollectionKind _traceCollection;
        private readonly int _index;

        public FitLimitToDataXyDataTrace(FloatingLimitsXyTraceConfigCollectionKind traceCollection, int index)
        {
            _traceCollection = traceCollection;
            _index = index;
        }

        public override string ToString()
        {
            return InvokeServices.DoInvoke(delegate { return _traceCollection[_index].ToString(); });
        }

        // ReSharper disable once UnusedMember.Global
        public string Name
        {
            get { return InvokeServices.DoInvoke(delegate { return _traceCollection[_index].Name; }); }
            set
            {
                InvokeServices.DoInvoke(delegate
                {
                    // Rebuilds the entry as a clone carrying the new name and writes the full
                    // array back.
                    var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                    list[_index] = list[_index].CloneWithNewName(value);
                    _traceCollection.SetConfigArray(list.ToArray());
                });
            }
        }

        public void Delete()
        {
            InvokeServices.DoInvoke(delegate
            {
                var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                // Later entries shift down one place. This wrapper keeps its index, so afterwards
                // it addresses the entry that moved into that slot.
                list.RemoveAt(_index);
                _traceCollection.SetConfigArray(list.ToArray());
            });
        }

        public InputChannelIndex Channel
        {
            get
            {
                return InvokeServices.DoInvoke(
                    delegate { return (InputChannelIndex) _traceCollection[_index].SelectedCh; });
            }
            set
            {
                InvokeServices.DoInvoke(delegate
                {
                    var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                    var oldValue = _traceCollection[_index];
                    // Keeps the entry's data set kind: a MostRecent entry stays MostRecent with
                    // only name and channel, and any other entry is rebuilt as Specific with its
                    // old acquisition and source type. Example: a Specific entry with acquisition
                    // 3, set to channel 2, becomes Specific(name, 3, old source type, 2).
                    list[_index] = oldValue.DataSetType == MeterDataSetType.MostRecent
                        ? FloatingLimitsXyTraceConfig.MostRecent(oldValue.Name, (int) value)
                        : FloatingLimitsXyTraceConfig.Specific(oldValue.Name, oldValue.SpecificAcq,
                            oldValue.SourceDataSetType, (int) value);
                    _traceCollection.SetConfigArray(list.ToArray());
                });
            }
        }

        public MeterDataSetType DataSetType
        {
            get
            {
                return InvokeServices.DoInvoke(delegate { return _traceCollection[_index].DataSetType; });
            }
            set
            {
                InvokeServices.DoInvoke(delegate
                {
                    var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                    var oldValue = _traceCollection[_index];
                    // Switching to MostRecent drops acquisition and source type. Any other value
                    // builds a Specific entry with an acquisition of at least 1, so a stored 0
                    // becomes 1 while 3 stays 3.
                    list[_index] = value == MeterDataSetType.MostRecent
                        ? FloatingLimitsXyTraceConfig.MostRecent(oldValue.Name, oldValue.SelectedCh)
                        : FloatingLimitsXyTraceConfig.Specific(oldValue.Name, Math.Max(1, oldValue.SpecificAcq),
                            oldValue.SourceDataSetType, oldValue.SelectedCh);
                    _traceCollection.SetConfigArray(list.ToArray());
                });
            }
        }

        public int SourceDataSet
        {
            get { return InvokeServices.DoInvoke(delegate { return _traceCollection[_index].SpecificAcq; }); }
            set
            {
                InvokeServices.DoInvoke(delegate
                {
                    var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                    var oldValue = _traceCollection[_index];
                    // Always builds a Specific entry, so setting the acquisition on a MostRecent
                    // entry also switches its DataSetType.
                    list[_index] = FloatingLimitsXyTraceConfig.Specific(oldValue.Name, value, oldValue.SourceDataSetType,
                        oldValue.SelectedCh);
                    _traceCollection.SetConfigArray(list.ToArray());
                });
            }
        }

        public SourceDataType SourceDataSetType
        {
            get
            {
                return InvokeServices.DoInvoke(delegate { return _traceCollection[_index].SourceDataSetType; });
            }
            set
            {
                InvokeServices.DoInvoke(delegate
                {
                    var list = new List<IDataConfig>(_traceCollection.GetConfigArray());
                    var oldValue = _traceCollection[_index];
                    // Also always yields a Specific entry, keeping name, acquisition and channel.
                    list[_index] = FloatingLimitsXyTraceConfig.Specific(oldValue.Name, oldValue.SpecificAcq, value,
                        oldValue.SelectedCh);
                    _traceCollection.SetConfigArray(list.ToArray());
                });
            }
        }
    }
}
