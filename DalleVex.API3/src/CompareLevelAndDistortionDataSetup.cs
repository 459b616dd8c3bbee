/*
 * Wraps the setup of level and distortion comparison traces for COM clients. A collection holds
 * traces, each trace pairs a Reference element with a CompareTo element, and each element picks a
 * channel, data set type, source data set and harmonic. A caller reaches elements through the
 * collection's indexer, Add or enumeration, then the trace's two element properties. Each step
 * builds a fresh wrapper around the inner DalleVex.API object, and every setter writes straight
 * through, so changes land on the inner objects at once.
 */
using System;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareLevelAndDistortionDataElement
    {
        internal DalleVex.API.ICompareLevelAndDistortionDataElement Instance { get; }

        internal CompareLevelAndDistortionDataElement(DalleVex.API.ICompareLevelAndDistortionDataElement instance)
        {
            Instance = instance;
        }

        // ICompareLevelAndDistortionDataElement
        public InputChannelIndex Channel
        {
            get
            {
                // Enum values cross in both directions by numeric cast, here and in DataSetType,
                // SourceDataSetType and HarmonicIndex, so each pair of enums must share member
                // values.
                return (InputChannelIndex)Instance.Channel;
            }
            set
            {
                Instance.Channel = (DalleVex.API.InputChannelIndex)value;
            }
        }

        public MeterDataSetType DataSetType
        {
            get
            {
                return (MeterDataSetType)Instance.DataSetType;
            }
            set
            {
                Instance.DataSetType = (DalleVex.API.MeterDataSetType)value;
            }
        }

        public int SourceDataSet
        {
            get
            {
                return Instance.SourceDataSet;
            }
            set
            {
                // An int index passed unchecked; it is meant together with SourceDataSetType,
                // which selects the kind of data it indexes.
                Instance.SourceDataSet = value;
            }
        }

        public SourceDataType SourceDataSetType
        {
            get
            {
                return (SourceDataType)Instance.SourceDataSetType;
            }
            set
            {
                Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value;
            }
        }

        public DistortionHarmonicIndex HarmonicIndex
        {
            get
            {
                return (DistortionHarmonicIndex)Instance.HarmonicIndex;
            }
            set
            {
                Instance.HarmonicIndex = (DalleVex.API.DistortionHarmonicIndex)value;
            }
        }
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareLevelAndDistortionDataTrace
    {
        /// <summary>
        /// The inner object must also implement IDerivedDataTrace for Name and Delete to work.
        /// </summary>
        internal DalleVex.API.ICompareLevelAndDistortionDataTrace Instance { get; }

        internal CompareLevelAndDistortionDataTrace(DalleVex.API.ICompareLevelAndDistortionDataTrace instance)
        {
            Instance = instance;
        }

        // ICompareLevelAndDistortionDataTrace
        public CompareLevelAndDistortionDataElement Reference
        {
            get
            {
                // Reference and CompareTo each wrap a separate inner element, with a new wrapper
                // built on every read.
                return new CompareLevelAndDistortionDataElement(Instance.Reference);
            }
        }

        public CompareLevelAndDistortionDataElement CompareTo
        {
            get
            {
                return new CompareLevelAndDistortionDataElement(Instance.CompareTo);
            }
        }

        // IDerivedDataTrace
        public string Name
        {
            get
            {
                return ((DalleVex.API.IDerivedDataTrace)Instance).Name;
            }
            set
            {
                ((DalleVex.API.IDerivedDataTrace)Instance).Name = value;
            }
        }

        public void Delete()
        {
            ((DalleVex.API.IDerivedDataTrace)Instance).Delete();
        }
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareLevelAndDistortionDataTraceCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// The inner object must also implement IDerivedDataTraceCollection and IEnumerable, used
        /// by Count, Remove and GetEnumerator.
        /// </summary>
        internal DalleVex.API.ICompareLevelAndDistortionDataTraceCollection Instance { get; }

        internal CompareLevelAndDistortionDataTraceCollection(DalleVex.API.ICompareLevelAndDistortionDataTraceCollection instance)
        {
            Instance = instance;
        }

        public CompareLevelAndDistortionDataTrace this[int index]
        {
            get
            {
                // The index is passed unchecked, so bounds are left to the inner collection.
                return new CompareLevelAndDistortionDataTrace(Instance[index]);
            }
        }

        public CompareLevelAndDistortionDataTrace Add()
        {
            // Returns a wrapper around the trace the inner collection adds.
            return new CompareLevelAndDistortionDataTrace(Instance.Add());
        }

        // IDerivedDataTraceCollection
        public int Count
        {
            get
            {
                return ((DalleVex.API.IDerivedDataTraceCollection)Instance).Count;
            }
        }

        /// <summary>
        /// Wrappers taken earlier from the indexer keep their own inner references, so removing an
        /// index does not re-point them when later indexes shift.
        /// </summary>
        public void Remove(int index)
        {
            ((DalleVex.API.IDerivedDataTraceCollection)Instance).Remove(index);
        }

        // System.Collections.IEnumerable
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the inner collection and wraps each item, so the items yielded are
            // CompareLevelAndDistortionDataTrace wrappers, like the indexer's.
            foreach (object item in (System.Collections.IEnumerable)Instance)
            {
                // The cast throws InvalidCastException if the inner enumeration yields an item of
                // another type; as this is an iterator, nothing runs until the first MoveNext.
                yield return new CompareLevelAndDistortionDataTrace((DalleVex.API.ICompareLevelAndDistortionDataTrace)item);
            }
        }
    }
}
