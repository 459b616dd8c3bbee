/*
 * Groups an upper and a lower limit built from one data result configuration, and answers
 * limit-crossing and pass/fail questions for data sets and graph channels. The constructor casts
 * the result's kind to that configuration, builds both limits from its upper and lower limit data,
 * and subscribes to its limit-data event, which Dispose removes after disposing both limits.
 * Queries pick a limit by LimitType or a flag. Clear gathers clear changes from both limits and
 * commits them in one call.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel
{
    public class GraphLimitCollection:MarshalByRefObject, IDisposable
    {
        private DataResultConfigKind _dataConfig;

        public GraphLimit Upper { get; private set; }
        public GraphLimit Lower { get; private set; }

        internal GraphLimitCollection(AppendedGraphResult result)
        {
            // The cast throws if the result's kind is not a DataResultConfigKind, so only results
            // of that kind can build a collection.
            _dataConfig = (DataResultConfigKind)result.ResultKind;

            Upper = new GraphLimit(_dataConfig, result, _dataConfig.UpperLimit);
            Lower = new GraphLimit(_dataConfig, result, _dataConfig.LowerLimit);

            // Stays subscribed until Dispose; each change to the configuration's limit data is
            // re-raised as LimitChanged.
            _dataConfig.LimitDataChanged += LimitDataChanged;
        }

        public event EventHandler CrosspointsChanged
        {
            // Handlers are attached to each limit, so they run when either limit reports a
            // crossing change; after Dispose both limits are null and nothing is attached.
            add
            {
                if (Upper != null)
                    Upper.CrosspointsChanged += value;
                if (Lower != null)
                    Lower.CrosspointsChanged += value;
            }
            remove
            {
                if (Upper != null)
                    Upper.CrosspointsChanged -= value;
                if (Lower != null)
                    Lower.CrosspointsChanged -= value;
            }
        }

        public event EventHandler LimitChanged;
        private void LimitDataChanged(object sender, EventArgs e)
        {
            // The null check covers the case of no subscribers; the sender passed on is this
            // collection, not the configuration.
            if (LimitChanged != null)
                LimitChanged(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (Upper != null)
            {
                Upper.Dispose();
                Upper = null;
            }

            if (Lower != null)
            {
                Lower.Dispose();
                Lower = null;
            }

            // Unsubscribing drops the configuration's reference to this collection through the
            // handler.
            _dataConfig.LimitDataChanged -= LimitDataChanged;
            _dataConfig = null;
        }

        public bool HasCrossingsOnDataSet(DataSet activeDataSet)
        {
            // Lower is checked first; Upper is only queried when Lower has no crossings.
            if (Lower.HasCrossings(activeDataSet)) return true;
            return Upper.HasCrossings(activeDataSet);
        }

        public bool PassedLimitCheckOnChannel(GraphChannel ch, bool isUpper)
        {
            // Passing means the chosen limit has zero crossings on the channel's data; true
            // selects Upper.
            return isUpper ?
                Upper.Crossings(ch.DataInfo).Length == 0 :
                Lower.Crossings(ch.DataInfo).Length == 0;
        }

        public bool PassedLimitCheckOnChannel(GraphChannel ch)
        {
            // Passes only when both limits have no crossings; if Lower fails, Upper is not
            // checked.
            return PassedLimitCheckOnChannel(ch, false) && PassedLimitCheckOnChannel(ch, true);
        }

        public OmDataArray Crossings(DataSet dataSet, int ch, LimitType limitType)
        {
            switch (limitType)
            {
                case LimitType.Upper:
                    return Upper.Crossings(dataSet, ch);

                case LimitType.Lower:
                    return Lower.Crossings(dataSet, ch);

                default:
                    // Any LimitType value other than Upper or Lower throws.
                    throw new ArgumentOutOfRangeException("limitType");
            }
        }

        public bool Enabled(LimitType limittype)
        {
            switch (limittype)
            {
                case LimitType.Upper:
                    return Upper.Enabled;
                case LimitType.Lower:
                    return Lower.Enabled;
                default:
                    throw new ArgumentOutOfRangeException("limittype");
            }
        }

        /// <summary>
        /// Gets a list of the non-null limits in this collection. Because null limits are valid in our definition, the IEnumerable returned by this property
        /// may not contain any elements at all. To test if things defined, you may want to use <see cref="AnyDefined"/> instead.
        /// </summary>
        public IEnumerable<GraphLimit> Items
        {
            get
            {
                if (Upper != null) yield return Upper;
                if (Lower != null) yield return Lower;
            }
        }

        /// <summary>
        /// Gets a value indicating if all limits within this collection are valid.
        /// </summary>
        public bool AllValid
        {
            // Goes through Items, so null limits are skipped; with both limits null, All over an
            // empty sequence gives true.
            get { return Items.All(l => l.IsValid()); }
        }

        /// <summary>
        /// Gets a value indicating if any limits within this limit collection are defined.
        /// </summary>
        public bool AnyDefined
        {
            // Reads both limits directly rather than through Items, so it needs a collection that
            // has not been disposed.
            get { return Upper.HasData || Lower.HasData; }
        }


        /// <summary>
        /// Tests if this limit has crossings on the given graph channel based on the limit type provided.
        /// </summary>
        public bool HasCrossingsOnGraphChannel(GraphChannel channel, LimitType limitType)
        {
            switch (limitType)
            {
                case LimitType.Upper:
                    // For the same limit this is the opposite of PassedLimitCheckOnChannel, since
                    // both test the crossing count against zero.
                    return Upper.Crossings(channel.DataInfo).Length > 0;

                case LimitType.Lower:
                    return Lower.Crossings(channel.DataInfo).Length > 0;

                default:
                    throw new ArgumentOutOfRangeException("limitType");
            }
        }

        internal void Clear()
        {
            var changes = new List<StatebaseChange>();

            if (Upper != null)
            {
                Upper.AddClearChanges(changes);
            }

            if (Lower != null)
            {
                Lower.AddClearChanges(changes);
            }

            // All gathered changes are committed together in one call, even when the list is
            // empty.
            OmManager.Instance.CommitMultipleChanges(changes, false);
        }
    }
}
