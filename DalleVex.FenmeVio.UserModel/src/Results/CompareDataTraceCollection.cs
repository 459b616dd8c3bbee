/*
 * Exposes the comparison trace settings held in one comparison result's configuration as a
 * collection of traces, each with a left and a right element. The collection, the trace and the
 * element objects hold no settings of their own. Each keeps the shared TraceConfigs holder plus a
 * position, and reads the current array on every access. Every change copies the array into a
 * list, replaces or removes one CompareTraceConfig, and assigns a new array back through Value.
 * Because traces are addressed by position, adding appends at the end and deleting shifts every
 * later trace down by one.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// One collection serves both the XY and the level-and-distortion interfaces. Each interface
    /// has its own indexer and Add, and all of them build the same CompareDataTrace over the same
    /// config array.
    /// </summary>
    internal class CompareDataTraceCollection : DerivedTraceCollection<ICompareXYDataTrace>, ICompareXYDataTraceCollection, ICompareLevelAndDistortionDataTraceCollection
    {
        private readonly CompareResultKind _resultKind;

        /// <summary>
        /// The base collection is given the result kind's TraceConfig, and _resultKind is kept so
        /// that the array inside it can be read and replaced later.
        /// </summary>
        internal CompareDataTraceCollection(CompareResultKind resultKind) : base(resultKind.TraceConfig)
        {
            _resultKind = resultKind;
        }

        /// <summary>
        /// Checks the index against Count first, so an index outside the collection is rejected
        /// before any view is built.
        /// </summary>
        ICompareLevelAndDistortionDataTrace ICompareLevelAndDistortionDataTraceCollection.this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, Count);
                    // A new view object is built on every lookup, so two lookups of the same index
                    // give distinct objects that work on the same array slot.
                    return new CompareDataTrace(_resultKind.TraceConfig.TraceConfigs, index);
                });
            }
        }

        /// <summary>
        /// Appends one new default config to the end of the array, so existing traces keep their
        /// positions.
        /// </summary>
        private void AddTrace()
        {
            // The cast requires CreateNewConfig to return a CompareTraceConfig; any other type
            // throws InvalidCastException here.
            var newTraceConfig = (CompareTraceConfig) _resultKind.TraceConfig.CreateNewConfig();
            var list = new System.Collections.Generic.List<CompareTraceConfig>(_resultKind.TraceConfig.TraceConfigs.Value)
                {newTraceConfig}; //Add the new config at the end of the list
            // The array is replaced as a whole rather than edited in place, the same way every
            // other change in this file is stored.
            _resultKind.TraceConfig.TraceConfigs.Value = list.ToArray();
        }

        ICompareLevelAndDistortionDataTrace ICompareLevelAndDistortionDataTraceCollection.Add()
        {
            return InvokeServices.DoInvoke(() =>
            {
                AddTrace();
                // Count is read after AddTrace, so Count - 1 addresses the config just appended,
                // provided Count follows the grown array. For example, two traces become three and
                // the returned view points at index 2.
                return new CompareDataTrace(_resultKind.TraceConfig.TraceConfigs, Count-1);
            });
        }

        ICompareXYDataTrace ICompareXYDataTraceCollection.Add()
        {
            return InvokeServices.DoInvoke(() =>
            {
                AddTrace();
                return new CompareDataTrace(_resultKind.TraceConfig.TraceConfigs, Count - 1);
            });
        }

        /// <summary>
        /// This public indexer behaves the same way as the explicit level-and-distortion indexer
        /// above, but is typed as the XY trace.
        /// </summary>
        public override ICompareXYDataTrace this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, Count);
                    return new CompareDataTrace(_resultKind.TraceConfig.TraceConfigs, index);
                });
            }
        }
    }

    /// <summary>
    /// A positional view of one CompareTraceConfig. Its two elements share the same holder and
    /// index and differ only in which side they edit.
    /// </summary>
    internal class CompareDataTrace : MarshalByRefObject, ICompareXYDataTrace, ICompareLevelAndDistortionDataTrace
    {
        private readonly CompareDataElement left;
        private readonly CompareDataElement right;
        private readonly Om.Common.ICustomKind_ReadWrite<CompareTraceConfig[]> traceConfigs;
        private readonly int index;

        /// <summary>
        /// No copy of the config is taken here, so later reads see whatever array the holder holds
        /// at that time.
        /// </summary>
        public CompareDataTrace(Om.Common.ICustomKind_ReadWrite<CompareTraceConfig[]> traceConfigs, int index)
        {
            this.traceConfigs = traceConfigs;
            this.index = index;
            left = new CompareDataElement(traceConfigs, index, true);
            right = new CompareDataElement(traceConfigs, index, false);
        }

        public string Name
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // This reads the live array, so it throws if the index has fallen outside it,
                    // for example after an earlier Delete.
                    return traceConfigs.Value[index].Name;
                });
            }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var copy = list[index];
                    // The name is changed by cloning the config with the new name, and the clone
                    // is put into the copied list in place of the old entry.
                    list[index] = (CompareTraceConfig)copy.CloneWithNewName(value);  

                    //Put it back into the result because we've changed things
                    traceConfigs.Value = list.ToArray();
                });
            }
        }

        /// <summary>
        /// Removes this trace's slot. Views built earlier for higher indices now point one entry
        /// further along, and a view of the old last index points past the end.
        /// </summary>
        public void Delete()
        {
            InvokeServices.DoInvoke(() =>
            {
                //We need to change this item, so we need to go ahead and create a local copy to update
                var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                list.RemoveAt(index);

                //Put it back into the result because we've changed things
                traceConfigs.Value = list.ToArray();
            });
        }

        /// <summary>
        /// The XY interface maps Reference to the left element and CompareTo to the right one.
        /// </summary>
        public ICompareXYDataElement Reference
        {
            get
            {
                return left;
            }
        }

        /// <summary>
        /// The level-and-distortion interface maps CompareTo to the left element and Reference to
        /// the right one, the opposite of the XY members.
        /// </summary>
        ICompareLevelAndDistortionDataElement ICompareLevelAndDistortionDataTrace.CompareTo
        {
            get
            {
                return left;
            }
        }

        ICompareLevelAndDistortionDataElement ICompareLevelAndDistortionDataTrace.Reference
        {
            get
            {
                return right;
            }
        }

        public ICompareXYDataElement CompareTo
        {
            get
            {
                return right;
            }
        }
    }

    /// <summary>
    /// Reads and edits one side of one trace config. isLeft selects whether Left or Right is read
    /// and which one UpdateConfig replaces.
    /// </summary>
    internal class CompareDataElement : MarshalByRefObject, ICompareXYDataElement, ICompareLevelAndDistortionDataElement
    {
        private readonly Om.Common.ICustomKind_ReadWrite<CompareTraceConfig[]> traceConfigs;
        private readonly int index;
        private readonly bool isLeft;

        public CompareDataElement(Om.Common.ICustomKind_ReadWrite<CompareTraceConfig[]> traceConfigs, int index, bool isLeft)
        {
            this.traceConfigs = traceConfigs;
            this.index = index;
            this.isLeft = isLeft;
        }
        public InputChannelIndex Channel
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var traceConfig = traceConfigs.Value[index];
                    // The channel is stored as an int in SelectedCh and is cast to
                    // InputChannelIndex only when it is read.
                    return isLeft ? (InputChannelIndex) traceConfig.Left.SelectedCh : (InputChannelIndex) traceConfig.Right.SelectedCh;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var traceConfig = list[index];
                    var existingSide = isLeft ? traceConfig.Left : traceConfig.Right;
                    CompareTraceConfigSide updatedSide;
                    // The side is rebuilt through the factory that matches its current data set
                    // type. MostRecent keeps SelectedTrace, and Specific also keeps SpecificAcq
                    // and SourceDataSetType, so only the channel changes.
                    switch (existingSide.DataSetType)
                    {
                        case MeterDataSetType.MostRecent:
                            updatedSide = CompareTraceConfigSide.MostRecent((int)value, existingSide.SelectedTrace);
                            break;
                        case MeterDataSetType.Specific:
                            updatedSide = CompareTraceConfigSide.Specific(existingSide.SpecificAcq, existingSide.SourceDataSetType, (int)value, existingSide.SelectedTrace);
                            break;
                        default:
                            // Any data set type other than MostRecent or Specific throws, and in
                            // that case the config is left unchanged.
                            throw new ArgumentOutOfRangeException();
                    }

                    UpdateConfig(updatedSide, isLeft);
                });
            }
        }

        public SourceDataType SourceDataSetType
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var traceConfig = traceConfigs.Value[index];
                    return isLeft ? traceConfig.Left.SourceDataSetType : traceConfig.Right.SourceDataSetType;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var traceConfig = list[index];
                    var existingSide = isLeft ? traceConfig.Left : traceConfig.Right;
                    CompareTraceConfigSide updatedSide;
                    // As with Channel, the side is rebuilt through the factory that matches its
                    // current data set type, keeping the channel and trace selection.
                    switch (existingSide.DataSetType)
                    {
                        case MeterDataSetType.MostRecent:
                            updatedSide = CompareTraceConfigSide.MostRecent(existingSide.SelectedCh, existingSide.SelectedTrace);
                            break;
                        case MeterDataSetType.Specific:
                            updatedSide = CompareTraceConfigSide.Specific(existingSide.SpecificAcq, value, existingSide.SelectedCh, existingSide.SelectedTrace);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    UpdateConfig(updatedSide, isLeft);
                });
            }
        }
        /// <summary>
        /// The harmonic index is the side's SelectedTrace value cast to DistortionHarmonicIndex.
        /// The setter writes the int back while keeping every other field of the side.
        /// </summary>
        public DistortionHarmonicIndex HarmonicIndex
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var traceConfig = traceConfigs.Value[index];
                    return isLeft ? (DistortionHarmonicIndex)traceConfig.Left.SelectedTrace : (DistortionHarmonicIndex)traceConfig.Right.SelectedTrace;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var traceConfig = list[index];
                    var existingSide = isLeft ? traceConfig.Left : traceConfig.Right;
                    CompareTraceConfigSide updatedSide;
                    switch (existingSide.DataSetType)
                    {
                        case MeterDataSetType.MostRecent:
                            updatedSide = CompareTraceConfigSide.MostRecent(existingSide.SelectedCh, (int)value);
                            break;
                        case MeterDataSetType.Specific:
                            updatedSide = CompareTraceConfigSide.Specific(existingSide.SpecificAcq, existingSide.SourceDataSetType, existingSide.SelectedCh, (int)value);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    UpdateConfig(updatedSide, isLeft);
                });
            }
        }

        public MeterDataSetType DataSetType
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var traceConfig = traceConfigs.Value[index];
                    return isLeft ? traceConfig.Left.DataSetType : traceConfig.Right.DataSetType;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var traceConfig = list[index];
                    var existingSide = isLeft ? traceConfig.Left : traceConfig.Right;
                    CompareTraceConfigSide updated;
                    // Here the new value, not the existing type, picks the factory, so this setter
                    // switches a side between MostRecent and Specific.
                    switch (value)
                    {
                        case MeterDataSetType.MostRecent:
                            updated = CompareTraceConfigSide.MostRecent(existingSide.SelectedCh, existingSide.SelectedTrace);
                            break;
                        case MeterDataSetType.Specific:
                            // When the side has no positive acquisition, Specific falls back to
                            // acquisition 1 with an Input source. For example, SpecificAcq 0
                            // becomes acquisition 1 and SourceDataType.Input, while SpecificAcq 3
                            // keeps 3 and its existing source type.
                            var acq = existingSide.SpecificAcq > 0 ? existingSide.SpecificAcq : 1;
                            var sourceDataSetType = existingSide.SpecificAcq > 0 ? existingSide.SourceDataSetType : SourceDataType.Input;
                            updated = CompareTraceConfigSide.Specific(acq, sourceDataSetType, existingSide.SelectedCh, existingSide.SelectedTrace);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    UpdateConfig(updated, isLeft);
                });
            }
        }
        /// <summary>
        /// The getter returns SpecificAcq whatever the side's data set type is.
        /// </summary>
        public int SourceDataSet
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var traceConfig = traceConfigs.Value[index];
                    return isLeft ? traceConfig.Left.SpecificAcq : traceConfig.Right.SpecificAcq;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    //We need to change this item, so we need to go ahead and create a local copy to update
                    var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
                    var traceConfig = list[index];
                    var existingSide = isLeft ? traceConfig.Left : traceConfig.Right;
                    // This always builds a Specific side, so setting an acquisition on a
                    // MostRecent side also turns it into Specific.
                    var updatedSide = CompareTraceConfigSide.Specific(value, existingSide.SourceDataSetType, existingSide.SelectedCh, existingSide.SelectedTrace);

                    UpdateConfig(updatedSide, isLeft);
                });
            }
        }
        /// <summary>
        /// Replaces one side of the config at this index and keeps its name and the other side. It
        /// copies the array again, so it does not depend on the copy taken by the calling setter.
        /// </summary>
        private void UpdateConfig(CompareTraceConfigSide side, bool replaceLeft)
        {
            //We need to change this item, so we need to go ahead and create a local copy to update
            var list = new System.Collections.Generic.List<CompareTraceConfig>(traceConfigs.Value);
            var traceConfig = list[index];

            // For example, with replaceLeft false the new config keeps traceConfig.Left and takes
            // side as its Right.
            list[index] = new CompareTraceConfig(traceConfig.Name, replaceLeft ? side : traceConfig.Left, !replaceLeft ? side : traceConfig.Right); 

            //Put it back into the result because we've changed things
            traceConfigs.Value = list.ToArray();
        }
    }
}
