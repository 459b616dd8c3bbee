/*
 * Holds the per-channel input EQ settings for one EQ array. The constructor creates one
 * InputEqSettings for each array slot and wires it with closures that call the shared
 * selectEqTable and loadEqFile delegates with that slot's EQ. Count and the indexer run through
 * InvokeServices.DoInvoke and are bounded by the array's active-channel count, not by the number
 * of channel objects. TrackFirst decides whether a report lists only the first channel or each
 * active channel.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using BlobHandle = DalleVex.Core.BlobHandle;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class InputEqSettingsCollection : MarshalByRefObject, IInputEqSettingsCollection 
    {
        private readonly InputEqArrayKind _eqArray;
        public BoolSetting TrackFirstSetting { get;private set;}
        private readonly List<InputEqSettings> _channels = new List<InputEqSettings>();

        internal InputEqSettingsCollection(InputEqArrayKind eqArray, int inputIndex, ICustomKind_ReadOnly<ReferencedValues> unitRefs, Action<BlobHandle,InputEqKind> selectEqTable, Action<string, InputEqKind, bool, bool, bool, bool> loadEqFile)
        {
            _eqArray = eqArray;
            TrackFirstSetting = new BoolSetting(eqArray.TrackFirst);
            for (int i = 0; i < eqArray.Length; i++)
            {
                var eq = eqArray[i];
                 // eq is declared inside the loop, so each closure captures its own slot and
                 // passes it to the shared delegate. The report label is shifted by inputIndex.
                 _channels.Add(new InputEqSettings(eq.EqHandle, eq.EqTable, unitRefs, eqArray.EqGraph, eq.EditEnabled, bh=> selectEqTable(bh,eq),  (fileName, replace,invert,renameIfInverted,ex) => loadEqFile(fileName,eq,replace,invert,renameIfInverted,ex), ReportLabel.InputChannel1FirEq.Offset(inputIndex)));
            }
		}
        /// <summary>
        /// Subscriptions are forwarded straight to the array's AnyEqHandleChanged, and no handler
        /// is stored here.
        /// </summary>
        public event EventHandler AnyEqChanged
        {
            add
            {
                _eqArray.AnyEqHandleChanged += value;
            }
            remove
            {
                _eqArray.AnyEqHandleChanged -= value;
            }
        }

        public int Count => InvokeServices.DoInvoke( () => _eqArray.NumActiveChannels.Value);

        public IInputEqSettings this[int index] => InvokeServices.DoInvoke( () =>
        {
            // An index at or past the active-channel count is rejected, even though _channels
            // holds an entry for every array slot.
            UserModelUtils.CheckRange(index, Count);
            return _channels[index];
        });
        public IInputEqSettings this[InputChannelIndex index] => this[(int)index];

	    /// <summary>
	    /// Unlike the indexer, this does no range check and no DoInvoke. It reaches any created
	    /// channel, active or not.
	    /// </summary>
	    public InputEqSettings GetChannel(int ch)
	    {
	        return _channels[ch];
	    }


	    public EqGraphKind EqGraph => _eqArray.EqGraph;

	    public bool TrackFirst
	    {
	        get { return TrackFirstSetting.Value; }
	        set { TrackFirstSetting.Value = value; }
	    }

	    /// <summary>
	    /// When TrackFirst is set, only channel 0 is written, with a null label. Otherwise each
	    /// active channel i gets Input2EqEnabled offset by i, so i=0 uses the label unchanged and
	    /// i=1 uses offset 1.
	    /// </summary>
	    internal void SerializeReportSettings(ReportSection section)
        {
	        if (TrackFirst)
	        {
	            _channels[0].SerializeReportSettings(section, null);
	        }
	        else
	        {
	            for (int i = 0; i < Count; i++)
	            {
	                _channels[i].SerializeReportSettings(section, ReportLabel.Input2EqEnabled.Offset(i));
	            }
	        }
	    }

	    /// <summary>
	    /// Disposes the track setting and every channel, then empties the list. The EQ array itself
	    /// is not disposed here.
	    /// </summary>
	    public void Dispose()
	    {
	        TrackFirstSetting.Dispose();
	        TrackFirstSetting = null;
	        foreach (var channel in _channels)
	        {
	            channel.Dispose();
	        }
	        _channels.Clear();
	    }
    }
}
