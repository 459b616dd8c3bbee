/*
 * Exposes project-wide settings that are stored as state variables on the CoronaKind held in
 * _corona. Those settings are save-data, measured-time display, filmstrip visibility, transducer
 * fault, the trace style cycles and global Vmax. The plain properties read and write the state
 * variables through DoInvoke. The Get...Change methods leave state untouched and instead append
 * ScalarChange records to the caller's list, and only when the requested value differs from the
 * current one, so the caller can apply them together. Trace styles are addressed by a cycle index
 * and then a style index within that cycle. The GlobalVmaxSettings built in the constructor is
 * owned here and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static DalleVex.Common.InvokeServices;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class ProjectSettings : MarshalByRefObject, IProjectSettings, IDisposable
    {
        /// <summary>
        /// Compares against the current SaveGraphData, so nothing is queued when the values match.
        /// For example, passing true while SaveData is already true leaves changes untouched.
        /// </summary>
        public void GetSaveDataChange(bool saveData, IList<StatebaseChange> changes)
        {
            if (saveData != SaveGraphData)
            {
                changes.Add(new ScalarChange(_corona.SaveData, saveData));    
            }
        }

        public bool SaveGraphData
        {
            get { return DoInvoke(() => _corona.SaveData.Value); }
            set { DoInvoke(() => _corona.SaveData.Value = value); }
        }

        public void GetShowMeasuredTimeChange(bool showMeasuredTime, List<StatebaseChange> changes)
        {
            if (showMeasuredTime != ShowMeasuredTime)
            {
                changes.Add(new ScalarChange(_corona.ShowMeasuredTime, showMeasuredTime));
            }
        }

        public bool ShowMeasuredTime
        {
            get { return DoInvoke(() => _corona.ShowMeasuredTime.Value); }
            set { DoInvoke(() => _corona.ShowMeasuredTime.Value = value); }
        }

        /// <summary>
        /// When the value differs, it first asks the statebase to add the related filmstrip
        /// changes, limited by inactiveOnly, into the same collector. Those entries therefore come
        /// before the FilmstripVisible ScalarChange in the list.
        /// </summary>
        public void GetFilmstripVisibleChange(bool visible, List<StatebaseChange> changes)
        {
            if (visible != ShowGraphSelector)
            {
                OmManager.Instance.Statebase.GetFilmstripVisibleChanges(visible, inactiveOnly: true, collector: changes);
                changes.Add(new ScalarChange(_corona.FilmstripVisible, visible));
            }
        }

        /// <summary>
        /// Backed by the same FilmstripVisible state variable that GetFilmstripVisibleChange queues
        /// a change for.
        /// </summary>
        public bool ShowGraphSelector
        {
            get { return DoInvoke(() => _corona.FilmstripVisible.Value); }
            set { DoInvoke(() => _corona.FilmstripVisible.Value = value); }
        }

        /// <summary>
        /// The number of cycles in the collection, which is also the bound that CheckRange tests
        /// cycleIndex arguments against.
        /// </summary>
        public int TraceStyleCycleCount
        {
            get { return DoInvoke(() => _corona.TraceStyleCollection.Length); }
        }

        private readonly CoronaKind _corona;

        internal ProjectSettings(CoronaKind corona)
        {
            _corona = corona;
            // Created once from the corona's GlobalVmax and UnitReferences, and kept for the
            // object's lifetime until Dispose.
            GlobalVmaxInternal = new GlobalVmaxSettings(_corona.GlobalVmax, _corona.UnitReferences);
        }

        /// <summary>
        /// Returns the whole style list for one cycle. CheckRange runs before the collection is
        /// indexed.
        /// </summary>
        internal TraceStyleList GetTraceStyles(int cycleIndex)
        {
            UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
            return _corona.TraceStyleCollection[cycleIndex];
        }

        /// <summary>
        /// The cycle index is range-checked here, while finding the style within that cycle is left
        /// to GetTraceStyle with styleIndex.
        /// </summary>
        public Color GetTraceColor(int cycleIndex, int styleIndex)
        {
            return DoInvoke(() =>
            {
                UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
                return _corona.TraceStyleCollection[cycleIndex].GetTraceStyle(styleIndex).Color;
            });
        }

        /// <summary>
        /// The colour goes through the collection's SetColor, which is given both the cycle's list
        /// and the style index, rather than being set on a style object directly.
        /// </summary>
        public void SetTraceColor(int cycleIndex, int styleIndex, Color color)
        {
            DoInvoke(() =>
            {
                _corona.TraceStyleCollection.SetColor(color, _corona.TraceStyleCollection[cycleIndex],
                    styleIndex);
            });
        }

        public DashStyle GetLineStyle(int cycleIndex, int styleIndex)
        {
            return DoInvoke(() =>
            {
                UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
                return _corona.TraceStyleCollection[cycleIndex].GetTraceStyle(styleIndex).LineStyle;
            });
        }

        public void SetLineStyle(int cycleIndex, int styleIndex, DashStyle lineStyle)
        {
            DoInvoke(() =>
            {
                _corona.TraceStyleCollection.SetLineStyle(lineStyle, _corona.TraceStyleCollection[cycleIndex],
                    styleIndex);
            });
        }

        public int GetLineWidth(int cycleIndex, int styleIndex)
        {
            return DoInvoke(() =>
            {
                UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
                return _corona.TraceStyleCollection[cycleIndex].GetTraceStyle(styleIndex).LineWidth;
            });
        }

        /// <summary>
        /// Same pattern as the other setters: the cycle index is checked, then the collection's
        /// SetLineWidth receives the cycle's list and the style index.
        /// </summary>
        public void SetLineWidth(int cycleIndex, int styleIndex, int lineWidth)
        {
            DoInvoke(() =>
            {
                UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
                _corona.TraceStyleCollection.SetLineWidth(lineWidth, _corona.TraceStyleCollection[cycleIndex],
                    styleIndex);
            });
        }

        public void ResetStyles(int cycleIndex)
        {
            DoInvoke(() =>
            {
                UserModelUtils.CheckRange(cycleIndex, _corona.TraceStyleCollection.Length);
                // Reset wraps the cycle onto the defaults list. With 4 defaults, cycle 5
                // resets from default 1.
                _corona.TraceStyleCollection.Reset(cycleIndex, DefaultStyleCycleCollection.Defaults);
            });
        }

        /// <summary>
        /// Builds a new TraceStyleCyclesFile around the current collection for each call and loads
        /// the named file through it. ExportTraceCycleStyles uses the same wrapper with Save.
        /// </summary>
        public void ImportTraceCycleStyles(string filename)
        {
            DoInvoke(() =>
            {
                var file = new TraceStyleCyclesFile(_corona.TraceStyleCollection);
                file.Load(filename);
            });
        }

        /// <summary>
        /// Interface view of GlobalVmaxInternal; both members return the same instance.
        /// </summary>
        public IGlobalVMaxSettings GlobalVmax => GlobalVmaxInternal;

        public GlobalVmaxSettings GlobalVmaxInternal { get; }

        public void ExportTraceCycleStyles(string filename)
        {
            DoInvoke(() =>
            {
                var file = new TraceStyleCyclesFile(_corona.TraceStyleCollection);
                file.Save(filename);
            });
        }

        public void ResetTraceStyleList(List<List<TraceStyle>> styles)
        {
            _corona.TraceStyleCollection.ResetList(styles);
        }

        public List<List<TraceStyle>> GetTraceStyles()
        {
            return _corona.TraceStyleCollection.GetTraceStyles();
        }

        /// <summary>
        /// True when EqualsList reports a difference. A list taken earlier from GetTraceStyles can
        /// therefore be passed back in to detect edits made since.
        /// </summary>
        public bool HaveTraceStylesChanged(List<List<TraceStyle>> styles)
        {
            return !_corona.TraceStyleCollection.EqualsList(styles);
        }

        /// <summary>
        /// Queues a TransducerFault change only when tf differs from the current
        /// TransducerCurrentLimitFault.
        /// </summary>
        public void GetTransducerFaultChange(TransducerFault tf, List<StatebaseChange> changes)
        {
            if (tf != TransducerCurrentLimitFault)
            {
                changes.Add(new ScalarChange(_corona.TransducerFault, tf));
            }
        }

        public TransducerFault TransducerCurrentLimitFault
        {
            get { return DoInvoke(() => _corona.TransducerFault.Value); }
            set { DoInvoke(() => _corona.TransducerFault.Value = value); }
        }

        /// <summary>
        /// Only the GlobalVmaxSettings created in the constructor is disposed here; _corona is left
        /// as it is.
        /// </summary>
        public void Dispose()
        {
            GlobalVmaxInternal.Dispose();
        }
    }
}
