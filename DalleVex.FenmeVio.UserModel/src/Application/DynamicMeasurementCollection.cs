/*
 * Keeps a list of MeasurementContextItemProxy objects that mirrors, index for index, the Contexts
 * list of a SignalPathKind record. The constructor wraps each existing context in a proxy and
 * subscribes to the record's insert, remove, move and multi-insert events. The handlers apply the
 * same change to the local list and re-raise it as this class's own events, carrying proxies
 * instead of raw contexts. Insert and AddRange change only the record and leave the local list to
 * be updated by those handlers. Lookups by index or name read the local list, while Count and
 * Contains read the record through InvokeServices.DoInvoke. Dispose unhooks the handlers and
 * disposes every proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using RegisterCustomProcessingLibrary;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class DynamicMeasurementCollection : MarshalByRefObject, IDisposable
    {
        private bool _disposed = false;
        private SignalPathKind _signalPathRecord;
        /// <summary>
        /// Proxy i wraps the record's context i; every handler below keeps that pairing when the
        /// record changes.
        /// </summary>
        private List<MeasurementContextItemProxy> _measurementItems;

        public delegate void MeasurementContextInsertedHandler(int index, MeasurementContextItemProxy measurement);
        public delegate void MeasurementContextRemovedHandler(int index);
        public event MeasurementContextRemovedHandler ContextRemoved;
        public event MeasurementContextInsertedHandler ContextInserted;
        /// <summary>
        /// Reuses the insert signature: it passes the proxy's new index and the proxy that moved.
        /// </summary>
        public event MeasurementContextInsertedHandler ContextMoved;

        public delegate void MeasurementContextsAddedHandler(IEnumerable<MeasurementContextItemProxy> measurements);
        public delegate void MultipleContextsInsertedHandler(IEnumerable<Tuple<int, MeasurementContextItemProxy>> contexts);

        public event MultipleContextsInsertedHandler MultipleContextsInserted;

        /// <summary>
        /// Handlers are attached before the initial proxies are built, and the loop copies contexts
        /// in the record's order so the local indices match from the start.
        /// </summary>
        internal DynamicMeasurementCollection(SignalPathKind signalPathRecord)
        {
            _signalPathRecord = signalPathRecord;
            _signalPathRecord.Contexts.ItemInserted += Contexts_ItemInserted;
            _signalPathRecord.Contexts.ItemsRemoved += Contexts_ItemsRemoved;
            _signalPathRecord.Contexts.ItemMoved += Contexts_ItemMoved;
            _signalPathRecord.Contexts.MultipleItemsInserted += ContextsOnMultipleItemsInserted;

            _measurementItems = new List<MeasurementContextItemProxy>();
                
            for (int i = 0; i < signalPathRecord.Contexts.Length; i++)
            {
                MeasurementContextKind context = signalPathRecord.Contexts[i];
                _measurementItems.Add(new MeasurementContextItemProxy(context));
            }
        }

        public MeasurementContextItemProxy[] MeasurementContextItems => _measurementItems.ToArray();

        internal MeasurementContextItemProxy this[int index] => _measurementItems[index];

        /// <summary>
        /// Reads the record's length rather than _measurementItems.Count; the two agree only while
        /// the event handlers keep the lists in step.
        /// </summary>
        public int Count => InvokeServices.DoInvoke(() =>
        {
            return _signalPathRecord.Contexts.Length;
        });

        /// <summary>
        /// Returns the first proxy whose MeasurementType is SignalPathSetupMeasurement and throws
        /// InternalError when there is none.
        /// </summary>
        public SignalPathSetupMeasurement SignalPathSetup
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    foreach (MeasurementContextItemProxy item in _measurementItems)
                    {
                        if (item.MeasurementType == MeasurementType.SignalPathSetupMeasurement)
                        {
                            return (SignalPathSetupMeasurement)item.GetMeasurement(true);
                        }
                    }

                    throw new InternalError("Could not find Signal Path Setup");
                });
            }
        }

        /// <summary>
        /// Indices are applied one by one, each against the list as it stands after the earlier
        /// removals. For example, {1, 2} on [A, B, C, D] removes B and then D. The proxy is
        /// disposed before ContextRemoved is raised, so subscribers get only the index.
        /// </summary>
        private void Contexts_ItemsRemoved(IEnumerable<int> indeces)
        {
            foreach (int index in indeces)
            {
                MeasurementContextItemProxy item = _measurementItems[index];
                _measurementItems.RemoveAt(index);
                item.Dispose();
                if (ContextRemoved != null)
                {
                    ContextRemoved(index);
                }
            }
        }

        private void ContextsOnMultipleItemsInserted(IEnumerable<Tuple<int, MeasurementContextKind>> items)
        {
            // Sorting by target index ascending makes each insert land after the lower ones are in
            // place. For example, (3, X) and (1, Y) on [A, B, C] give [A, Y, B, C] and then [A, Y,
            // B, X, C].
            IOrderedEnumerable<Tuple<int, MeasurementContextKind>> idx = items.OrderBy(t => t.Item1);
            
            List<Tuple<int, MeasurementContextItemProxy>> proxies = new List<Tuple<int, MeasurementContextItemProxy>>();

            foreach (Tuple<int, MeasurementContextKind> contextKind in idx)
            {
                MeasurementContextItemProxy proxy = new MeasurementContextItemProxy(contextKind.Item2);
                proxies.Add(new Tuple<int, MeasurementContextItemProxy>(contextKind.Item1, proxy));
                _measurementItems.Insert(contextKind.Item1, proxy);
            }
            // Raised once, with all pairs, after the list has been fully updated.
            if (MultipleContextsInserted != null)
            {
                MultipleContextsInserted(proxies);
            }
        }

        /// <summary>
        /// Inserts first so that the proxy passed to ContextInserted is already at its final index.
        /// </summary>
        private void Contexts_ItemInserted(int index, MeasurementContextKind elem)
        {
            _measurementItems.Insert(index, new MeasurementContextItemProxy(elem));
            if (ContextInserted != null)
            {
                ContextInserted(index, _measurementItems[index]);
            }
        }

        /// <summary>
        /// Finds the proxy by comparing ContextRecord with == and then removes and reinserts it.
        /// The target index counts positions in the list after the removal. When no proxy matches,
        /// nothing changes and no event is raised.
        /// </summary>
        private void Contexts_ItemMoved(int index, MeasurementContextKind elem)
        {
            // Find the old index:
            for (int i = 0; i < _measurementItems.Count; i++)
            {
                if (_measurementItems[i].ContextRecord == elem)
                {
                    MeasurementContextItemProxy prox = _measurementItems[i];
                    _measurementItems.RemoveAt(i);
                    _measurementItems.Insert(index, prox);
                    if (ContextMoved != null)
                    {
                        ContextMoved(index, prox);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Valid indices are 0 to Count-1. Anything else throws APException with
        /// MeasurementIndexOutOfRange.
        /// </summary>
        internal ISequenceMeasurement GetSequenceMeasurement(int index)
        {
            if ((index >= 0) && (index < _measurementItems.Count))
            {
                return _measurementItems[index];
            }
            throw new APException(ResourceService.GetString(APError.MeasurementIndexOutOfRange), APError.MeasurementIndexOutOfRange);
        }

        /// <summary>
        /// Matches the name with an ordinal case-insensitive comparison and returns the first
        /// match.
        /// </summary>
        internal ISequenceMeasurement GetSequenceMeasurement(string index)
        {
            foreach (MeasurementContextItemProxy item in _measurementItems)
            {
                if (string.Compare(item.Name, index, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return item;
                }
            }
            throw new APException(ResourceService.GetString(APError.MeasurementNotFound), APError.MeasurementNotFound);
        }

        /// <summary>
        /// Asks the measurement to delete itself. This method never edits _measurementItems; the
        /// list changes only when the record's ItemsRemoved event arrives.
        /// </summary>
        public void DeleteMeasurement(int index)
        {
            if ((index >= 0) && (index < _measurementItems.Count))
            {
                _measurementItems[index].GetMeasurement(true).Delete();
                return;
            }
            throw new APException(ResourceService.GetString(APError.MeasurementIndexOutOfRange), APError.MeasurementIndexOutOfRange);
        }

        /// <summary>
        /// Uses the same case-insensitive match as the name lookup, but a miss throws
        /// MeasurementNameNotFound rather than MeasurementNotFound.
        /// </summary>
        public void DeleteMeasurement(string measurementName)
        {
            foreach (MeasurementContextItemProxy item in _measurementItems)
            {
                if (string.Compare(item.Name, measurementName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    item.GetMeasurement(true).Delete();
                    return;
                }
            }

            throw ApiExtensions.MakeException(APError.MeasurementNameNotFound);
        }

        public bool Contains(MeasurementType measType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                for (int i = 0; i < _signalPathRecord.Contexts.Length; i++)
                {
                    if (_signalPathRecord.Contexts[i].ContextType == measType)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        /// <summary>
        /// Compares names with ==, which is ordinal and case-sensitive, unlike the lookups above.
        /// "Level" therefore does not match "level" here.
        /// </summary>
        public bool Contains(string measName)
        {
            return InvokeServices.DoInvoke(() =>
            {
                for (int i = 0; i < _signalPathRecord.Contexts.Length; i++)
                {
                    if (_signalPathRecord.Contexts[i].Name.Value == measName)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        internal BaseMeasurement Insert(int insertPos, MeasurementType measType)
        {
            // Accepts positions after the signal path setup context, up to Length+1. With the
            // setup at index 0 and three contexts, positions 1 to 4 pass this check.
            if ((insertPos <= _signalPathRecord.Contexts.IndexOf(_signalPathRecord.SignalPathSetup)) ||
                (insertPos > (_signalPathRecord.Contexts.Length + 1)))
            {
                throw ApiExtensions.MakeException(APError.MeasurementIndexOutOfRange);
            }
            // The new context is created with no custom measurement info.
            MeasurementContextKind context = _signalPathRecord.Contexts.Create(measType, (CustomMeasurementInfo)null);
            _signalPathRecord.Contexts.Insert(insertPos, context);
            // Reads the proxy at insertPos immediately. This relies on Contexts_ItemInserted
            // having already placed the new proxy there by the time Insert returns.
            return _measurementItems[insertPos].GetMeasurement(true);
        }

        /// <summary>
        /// Passes straight through to the record. Proxies for the added measurements appear through
        /// the record's insert events.
        /// </summary>
        internal void AddRange(IEnumerable<AddMeasurementParams> measurements, int insertPos)
        {
            _signalPathRecord.Contexts.AddRange(measurements, insertPos);
        }

        public IEnumerator GetSequenceEnumerator()
        {
            return new SequenceEnumerator(this);
        }

        /// <summary>
        /// A second call does nothing because of _disposed. Unhooking the four handlers stops the
        /// record from calling back into this object, and each proxy is disposed before the list is
        /// dropped.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_signalPathRecord != null)
                    {
                        _signalPathRecord.Contexts.ItemInserted -= Contexts_ItemInserted;
                        _signalPathRecord.Contexts.ItemsRemoved -= Contexts_ItemsRemoved;
                        _signalPathRecord.Contexts.ItemMoved -= Contexts_ItemMoved;
                        _signalPathRecord.Contexts.MultipleItemsInserted -= ContextsOnMultipleItemsInserted;
                        _signalPathRecord = null;
                    }
                    if (_measurementItems != null)
                    {
                        foreach (MeasurementContextItemProxy item in _measurementItems)
                        {
                            item.Dispose();
                        }
                        _measurementItems.Clear();
                        _measurementItems = null;
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns -1 when no proxy wraps the given record.
        /// </summary>
        public int IndexOf(MeasurementContextKind contextRecord)
        {
            for (int ctr = 0; ctr < _measurementItems.Count; ctr++)
            {
                if (_measurementItems[ctr].ContextRecord == contextRecord)
                {
                    return ctr;
                }
            }
            return -1;
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector to skip finalizing this object once Dispose has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Walks the collection by index, from -1 upward, returning proxies through
        /// GetSequenceMeasurement. Each MoveNext and Current checks the bound against Count, so the
        /// enumerator sees changes made to the record between steps.
        /// </summary>
        private class SequenceEnumerator : MarshalByRefObject, IEnumerator
        {
            private readonly DynamicMeasurementCollection _collection;
            private int _index = -1;

            public SequenceEnumerator(DynamicMeasurementCollection collection)
            {
                _collection = collection;
            }

            public void Reset()
            {
                _index = -1;
            }

            public object Current
            {
                get
                {
                    // Before the first MoveNext, or after MoveNext has returned false, the index
                    // is out of range and Current throws InvalidOperationException.
                    if ((_index >= 0) && (_index < _collection.Count))
                    {
                        return _collection.GetSequenceMeasurement(_index);
                    }
                    throw new InvalidOperationException();
                }
            }

            public bool MoveNext()
            {
                // The index keeps growing past the end, so Reset is needed before the enumerator
                // can be used again.
                _index++;
                return _index < _collection.Count;
            }
        }
    }
}
