/*
 * Holds the sequence results for one signal path and measurement, and answers pass/fail and error
 * questions across them. Results enter through AddOrUpdateResult, which keys them by ResultID and
 * keeps insertion order. Public reads, lookups and Clear run their work inside
 * InvokeServices.DoInvoke, while AddOrUpdateResult and SetErrorMessage touch the list directly.
 * Enumeration uses the nested Enumerator, which walks positions and fetches each item through the
 * integer indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using MethodInvoke = DalleVex.Common.InvokeServices.MethodInvoke2;
using MethodInvokeT = DalleVex.Common.InvokeServices.MethodInvoke<int>;
using MethodInvokeTSeqRes = DalleVex.Common.InvokeServices.MethodInvoke<DalleVex.FenmeVio.UserModel.SequenceResult>;
using MethodInvokeBool = DalleVex.Common.InvokeServices.MethodInvoke<bool>;
using ResourceService = DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.UserModel
{
    public class SequenceResultCollection : MarshalByRefObject, ISequenceResultCollection, IEnumerable
    {
        /// <summary>
        /// Order is insertion order; replacing a result keeps its slot, so positions seen by the
        /// indexer and the enumerator stay stable across updates.
        /// </summary>
        private readonly List<SequenceResult> results;

        public SequenceResultCollection(string signalPathName, string measurementName)
        {
            SignalPathName = signalPathName;
            MeasurementName = measurementName;
            results = new List<SequenceResult>();
        }

        public string SignalPathName { get; }
        public string MeasurementName { get; }

        /// <summary>
        /// Scans linearly for the first result with the same ResultID. For example, if the stored
        /// result with ID 5 passed and the new one failed, it is replaced even when
        /// updateOnlyIfPassFailChanged is true; if both passed, the old instance stays.
        /// </summary>
        internal void AddOrUpdateResult(SequenceResult result, bool updateOnlyIfPassFailChanged)
        {
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i].ResultID == result.ResultID)
                {
                    if (!updateOnlyIfPassFailChanged || results[i].PassedResult != result.PassedResult)
                    {
                        results[i] = result;
                    }
                    // Returning here whether or not a replacement happened keeps each ResultID in
                    // the list at most once.
                    return;
                }
            }
            results.Add(result);
        }

        public string ErrorMessage { get; private set; }

        /// <summary>
        /// The first non-empty message is stored and also pushed to every result held at that
        /// moment. Later messages are only appended to this collection's text. For example, "A"
        /// then "B" gives "A\r\nB", but the results receive only "A". A null first message is
        /// stored as empty, so the next call still counts as the first.
        /// </summary>
        public void SetErrorMessage(string errorMessage)
        {
            if (string.IsNullOrEmpty(ErrorMessage))
            {
                ErrorMessage = errorMessage ?? string.Empty;
                // Enumerating this goes through the Enumerator, so each item is fetched through
                // the wrapped integer indexer.
                foreach (SequenceResult r in this)
                {
                    r.SetErrorMessage(errorMessage);
                }
            }
            else if (!string.IsNullOrEmpty(errorMessage))
            {
                ErrorMessage = ErrorMessage + "\r\n" + errorMessage;
            }
        }

        public int Count => InvokeServices.DoInvoke(new MethodInvokeT(() => results.Count));

        public ISequenceResult this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(new MethodInvokeTSeqRes(() =>
                                                                           {
                                                                               // The index is checked against the current count
                                                                               // before the list is read.
                                                                               UserModelUtils.CheckRange(index, results.Count);
                                                                               return results[index];
                                                                           }));
            }
        }

        public ISequenceResult this[MeasurementResultType index]
        {
            get
            {
                return InvokeServices.DoInvoke(new MethodInvokeTSeqRes(() =>
                {
                    // Returns the first match, so later results with the same type cannot be
                    // reached through this indexer.
                    foreach (SequenceResult result in results)
                    {
                        if (result.ResultType == index)
                        {
                            return result;
                        }
                    }
                    // Lookups with no match fail with the ResultTypeNotFound code instead of
                    // returning null; ContainsResult lets callers test first.
                    throw new APException(ResourceService.GetString(APError.ResultTypeNotFound), APError.ResultTypeNotFound);
                }));
            }
        }


        /// <summary>
        /// Reachable only through the ISequenceResultCollection interface. Names are compared
        /// ignoring case, and the first match wins.
        /// </summary>
        ISequenceResult ISequenceResultCollection.this[string index]
        {
            get
            {
                return InvokeServices.DoInvoke(new MethodInvokeTSeqRes(() =>
                {
                    foreach (SequenceResult result in results)
                    {
                        if (string.Compare(result.Name, index, true) == 0)
                        {
                            return result;
                        }
                    }
                    throw ApiExtensions.MakeException(APError.DynamicReferenceResultNameNotFound);
                }));
            }
        }

        /// <summary>
        /// Uses the same matching rule as the type indexer but returns false instead of throwing.
        /// </summary>
        public bool ContainsResult(MeasurementResultType resultType)
        {
            return InvokeServices.DoInvoke(new MethodInvokeBool(() =>
            {
                foreach (SequenceResult res in results)
                {
                    if (res.ResultType == resultType)
                    {
                        return true;
                    }
                }
                return false;
            }));
        }

        /// <summary>
        /// Uses the same case-insensitive name comparison as the string indexer.
        /// </summary>
        public bool ContainsResult(string resultName)
        {
            return InvokeServices.DoInvoke(new MethodInvokeBool(() =>
            {
                foreach (SequenceResult res in results)
                {
                    if (string.Compare(res.Name, resultName, true) == 0)
                    {
                        return true;
                    }
                }
                return false;
            }));
        }

        /// <summary>
        /// True only if no result failed, so an empty collection reports true.
        /// </summary>
        public bool PassedResult => InvokeServices.DoInvoke(new MethodInvokeBool(() =>
                                                           {
                                                               foreach (SequenceResult result in this)
                                                               {
                                                                   if (!result.PassedResult)
                                                                   {
                                                                       return false;
                                                                   }
                                                               }
                                                               return true;
                                                           }));

        /// <summary>
        /// Any result whose PassedResult is false returns false at once. Otherwise the answer is
        /// the AND of UserPassed over the results whose UserActive is set. For example, with two
        /// passing results where only one is user-active and its UserPassed is false, the answer is
        /// false. Empty gives true.
        /// </summary>
        public bool PassedLimitChecks => InvokeServices.DoInvoke(new MethodInvokeBool(() =>
                                                                    {
                                                                        bool userResult = true;
                                                                        foreach (ISequenceResult result in this)
                                                                        {
                                                                            if (result.UserActive)
                                                                            {
                                                                                userResult &= result.UserPassed;
                                                                            }
                                                                            if (!result.PassedResult)
                                                                            {
                                                                                return false;
                                                                            }
                                                                        }
                                                                        return userResult;
                                                                    }));

        public bool HasErrors => InvokeServices.DoInvoke(new MethodInvokeBool(() =>
                                                        {
                                                            // With no results, the collection's own ErrorMessage
                                                            // decides. Once results exist, only their messages
                                                            // count and this collection's text is ignored.
                                                            if (Count == 0)
                                                            {
                                                                return !string.IsNullOrEmpty(ErrorMessage);
                                                            }

                                                            foreach (ISequenceResult result in this)
                                                            {
                                                                if (!string.IsNullOrEmpty(result.ErrorMessage))
                                                                {
                                                                    return true;
                                                                }
                                                            }
                                                            return false;
                                                        }));

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// Walks by position and re-reads the collection's Count on every step, so results added
        /// while iterating are reached and a Clear ends the walk.
        /// </summary>
        private class Enumerator : TelviRixEnumerator
        {
            private int index;
            private readonly SequenceResultCollection collection;

            public Enumerator(SequenceResultCollection collection): base(collection.Count)
            {
                this.collection = collection;
                Reset();
            }

            protected override int Count => collection.Count;

            protected override void ResetInternal()
            {
                // Starting at -1 means the first MoveNextInternal lands on index 0.
                index = -1;
            }

            /// <summary>
            /// Reads through the public indexer, so a read past the end is range-checked rather
            /// than going to the list directly.
            /// </summary>
            public override object Current => collection[index];

            protected override bool MoveNextInternal()
            {
                index++;
                return index < collection.Count;
            }
        }
        /// <summary>
        /// Only the results are removed; ErrorMessage keeps its text, so HasErrors on the now-empty
        /// collection reports on that message.
        /// </summary>
        public void Clear()
        {
            InvokeServices.DoInvoke(new MethodInvoke(() =>
            {
                results.Clear();
            }));
        }
    }
}
