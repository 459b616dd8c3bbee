/*
 * Gathers per-measurement sequence result collections from a set of signal paths into one flat
 * collection, and looks them up by signal path and measurement, either by position or by
 * case-insensitive name. The constructor builds both lists once and nothing changes them
 * afterwards. In failed-only mode it examines every path and measurement and keeps only results
 * that failed or carry an error message. Otherwise it keeps the existing result collections of
 * checked paths and measurements. Count and the indexer treat all results across the kept
 * collections as one sequence in list order.
 */
namespace DalleVex.FenmeVio.UserModel.Application
{
    using DalleVex.API;
    using DalleVex.Common;
    using DalleVex.Om.SbServices;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting;
    internal class SequenceSignalPathResultCollection : MarshalByRefObject, IFailedSequenceResultCollection, ISequenceSignalPathResultCollection, IEnumerable
    {
        #region fields
        /// <summary>
        /// Signal path names in enumeration order. A name is added even when none of its
        /// measurements adds a collection, so an index here can point to a path with no entries.
        /// </summary>
        private readonly List<string> _signalPathNames = new List<string>();

        /// <summary>
        /// Collections in build order. The lookups by signal path filter this list by each
        /// collection's SignalPathName rather than keeping a separate per-path structure.
        /// </summary>
        private readonly List<ISequenceResultCollection> _resultCollections = new List<ISequenceResultCollection>();

        #endregion fields

        #region constructors

        public SequenceSignalPathResultCollection(SignalPathManager signalPaths, bool failedOnly)
        {
            foreach (ISignalPath signalPath in signalPaths)
            {
                // In failed-only mode the Checked flags are ignored, so unchecked paths and
                // measurements are still searched for failures.
                if (failedOnly || signalPath.Checked)
                {
                    this._signalPathNames.Add(signalPath.Name);
                    foreach (ISequenceMeasurement measurement in (IEnumerable)signalPath)
                    {
                        if (failedOnly || measurement.Checked)
                        {
                            if (failedOnly)
                            {
                                // create new result collection for failed results
                                SequenceResultCollection resultCollection = new SequenceResultCollection(signalPath.Name, measurement.Name);
                                foreach (SequenceResult sequenceResult in (IEnumerable)measurement.SequenceResults)
                                {
                                    // A result is kept when it did not pass or has an error
                                    // message, so a passed result that carries an error message is
                                    // included.
                                    if (!sequenceResult.PassedResult || sequenceResult.HasErrorMessage)
                                    {
                                        resultCollection.AddOrUpdateResult(sequenceResult, false);
                                    }
                                }

                                // Measurements with no failures add no collection, so a name
                                // lookup for them throws InvalidArgument and later measurement
                                // indices shift down.
                                if (resultCollection.Count > 0)
                                {
                                    this._resultCollections.Add(resultCollection);
                                }
                            }
                            else
                            {
                                // Adds the measurement's own result collection rather than a new
                                // one built from its results.
                                this._resultCollections.Add(measurement.SequenceResults);
                            }
                        }
                    }
                }
            }
        }
        #endregion constructors

        #region IEnumerable implementation

        public IEnumerator GetEnumerator()
        {
            return new TelviRixCollectionItemCollectionEnumerator(this._resultCollections);
        }

        #endregion IEnumerable implementation

        #region IFailedSequenceResultCollection

        public int Count
        {
            get
            {
                // Sums the sizes of all kept collections on every call.
                return InvokeServices.DoInvoke<int>(() =>
                {
                    int count = 0;
                    foreach (ISequenceResultCollection resultCollection in this._resultCollections)
                    {
                        count += resultCollection.Count;
                    }

                    return count;
                });
            }
        }

        public ISequenceResult this[int index]
        {
            get
            {
                // Walks the collections in order, counting results until the running count equals
                // index. For example, with collections of 2 and 3 results, index 3 returns the
                // second result of the second collection. A negative index, or one at or above the
                // total, throws InvalidArgument. Each access costs time linear in the index.
                return InvokeServices.DoInvoke<ISequenceResult>(() =>
                {
                    int count = 0;
                    foreach (ISequenceResultCollection resultCollection in this._resultCollections)
                    {
                        foreach (ISequenceResult result in (IEnumerable)resultCollection)
                        {
                            if (index == count)
                            {
                                return result;
                            }

                            count++;
                        }
                    }

                    throw APError.InvalidArgument.MakeException();
                });
            }
        }
        #endregion IFailedSequenceResultCollection

        #region ISequenceSignalPathResultCollection

        /// <summary>
        /// measurementIndex is a position among the kept collections whose signal path name
        /// matches. In failed-only mode this is not the measurement's position within the signal
        /// path.
        /// </summary>
        public ISequenceResultCollection GetResults(int signalPathIndex, int measurementIndex)
        {
            return InvokeServices.DoInvoke<ISequenceResultCollection>(() =>
            {
                UserModelUtils.CheckRange(signalPathIndex, this._signalPathNames.Count);
                string signalPathName = this._signalPathNames[signalPathIndex];
                // Signal path names are matched using invariant culture and ignoring case.
                ISequenceResultCollection[] measurements = this._resultCollections.Where((r) =>
                    string.Compare(r.SignalPathName, signalPathName, StringComparison.InvariantCultureIgnoreCase) == 0).ToArray();
                UserModelUtils.CheckRange(measurementIndex, measurements.Length);
                return measurements[measurementIndex];
            });
        }

        /// <summary>
        /// Returns the first collection of that path whose measurement name matches ignoring case.
        /// It throws InvalidArgument if none matches.
        /// </summary>
        public ISequenceResultCollection GetResults(int signalPathIndex, string measurementName)
        {
            return InvokeServices.DoInvoke<ISequenceResultCollection>(() =>
            {
                UserModelUtils.CheckRange(signalPathIndex, this._signalPathNames.Count);
                string signalPathName = this._signalPathNames[signalPathIndex];
                foreach (ISequenceResultCollection result in this._resultCollections.Where((r) =>
                    string.Compare(r.SignalPathName, signalPathName, StringComparison.InvariantCultureIgnoreCase) == 0).ToArray())
                {
                    if (string.Compare(result.MeasurementName, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        return result;
                    }
                }

                throw APError.InvalidArgument.MakeException();
            });
        }

        public ISequenceResultCollection GetResults(string signalPathName, int measurementIndex)
        {
            return InvokeServices.DoInvoke<ISequenceResultCollection>(() =>
            {
                // The name is not checked against _signalPathNames. An unknown name gives no
                // matches, leaving measurementIndex to be range-checked against zero.
                ISequenceResultCollection[] measurements = this._resultCollections.Where((r) =>
                    string.Compare(r.SignalPathName, signalPathName, StringComparison.InvariantCultureIgnoreCase) == 0).ToArray();
                UserModelUtils.CheckRange(measurementIndex, measurements.Length);
                return measurements[measurementIndex];
            });
        }

        /// <summary>
        /// Scans every collection and returns the first one whose signal path name and measurement
        /// name both match ignoring case. It throws InvalidArgument if none matches.
        /// </summary>
        public ISequenceResultCollection GetResults(string signalPathName, string measurementName)
        {
            return InvokeServices.DoInvoke<ISequenceResultCollection>(() =>
            {
                foreach (ISequenceResultCollection result in this._resultCollections)
                {
                    if (string.Compare(result.SignalPathName, signalPathName, StringComparison.InvariantCultureIgnoreCase) == 0
                        && string.Compare(result.MeasurementName, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        return result;
                    }
                }

                throw APError.InvalidArgument.MakeException();
            });
        }

        #endregion ISequenceSignalPathResultCollection
    }
}
