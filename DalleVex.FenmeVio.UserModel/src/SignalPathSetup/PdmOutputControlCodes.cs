/*
 * Exposes an editable list of control codes, each a byte value with a repetition count, together
 * with send options and sending status, all held in one PdmOutputControlCodesKind state object.
 * Reads and edits of the list go through InvokeServices.DoInvoke. Edits are copy-on-write: the
 * stored array is cloned, the copy is changed, and the copy is assigned back to
 * ControlCodes.Value. Send type, bit order and edge are wrapped in setting objects built in the
 * constructor, and the events forward subscriptions straight to the underlying state variables.
 */
using DalleVex.API;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class PdmOutputControlCodes : MarshalByRefObject, IPdmOutputControlCodes, IDisposable
    {
        #region Fields

        /// <summary>
        /// State object that owns the code array, the send options and the sending status; every
        /// list member reads and writes through it.
        /// </summary>
        PdmOutputControlCodesKind _settings;

        #endregion

        #region IPdmControlCodes Members

        #region ControlCodes

        /// <summary>
        /// Built once in the constructor over the matching state variables; the plain properties
        /// further down read and write through these wrappers.
        /// </summary>
        public EnumSetting<PdmControlCodeSendType> SendTypeSetting { get; private set; }
        public BoolSetting MsbFirstSetting { get; private set; }
        public EnumSetting<PdmControlCodeEdge> SendEdgeSetting { get; private set; }

        /// <summary>
        /// PdmOutputControlCodes
        /// </summary>
        internal PdmOutputControlCodes(PdmOutputControlCodesKind settings)
        {
            _settings = settings;

            SendTypeSetting = new EnumSetting<PdmControlCodeSendType>(settings.ControlCodeSendType, null);
            MsbFirstSetting = new BoolSetting(settings.ControlCodeMsbFirst);
            SendEdgeSetting = new EnumSetting<PdmControlCodeEdge>(settings.ControlCodeSendEdge, null);
        }

        /// <summary>
        /// Handlers are added to and removed from the array variable's own ValueChanged event, so
        /// no handler list is kept here.
        /// </summary>
        public event EventHandler CodesChanged { add { _settings.ControlCodes.ValueChanged += value; } remove { _settings.ControlCodes.ValueChanged -= value; } }

        public int Count
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return _settings.ControlCodes.Value.Length;
                });
            }
        }

        /// <summary>
        /// The current array is cloned into a list, the new entry is appended, and the result is
        /// stored back as a new array, so Count grows by one and existing indices keep their
        /// entries.
        /// </summary>
        public void Add(Byte code, Int16 repetitions)
        {
            InvokeServices.DoInvoke(() =>
            {
                List<PdmControlCode> l = new List<PdmControlCode>(CloneControlCodes(_settings.ControlCodes.Value));
                l.Add(new PdmControlCode() { Value = code, Count = repetitions });
                _settings.ControlCodes.Value = l.ToArray();
            });
        }

        public void Delete(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, _settings.ControlCodes.Value.Length);

                List<PdmControlCode> l = new List<PdmControlCode>(CloneControlCodes(_settings.ControlCodes.Value));
                l.RemoveAt(index);
                _settings.ControlCodes.Value = l.ToArray();
            });
        }

        public Boolean MsbFirst
        {
            get { return MsbFirstSetting.Value; }
            set { MsbFirstSetting.Value = value; }
        }

        /// <summary>
        /// Reads straight from the stored array without copying, since nothing is changed;
        /// GetRepetitions does the same for the count.
        /// </summary>
        public Byte GetCode(int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, _settings.ControlCodes.Value.Length);
                return _settings.ControlCodes.Value[index].Value;
            });
        }

        public Int16 GetRepetitions(int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, _settings.ControlCodes.Value.Length);
                return _settings.ControlCodes.Value[index].Count;
            });
        }

        public void SetCode(int index, Byte code)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, _settings.ControlCodes.Value.Length);
                // Only the cloned entry is changed, so the array and entries held by the state
                // stay as they were until the new array is assigned.
                PdmControlCode[] arr = CloneControlCodes(_settings.ControlCodes.Value);
                arr[index].Value = code;
                _settings.ControlCodes.Value = arr;
            });
        }

        public void SetRepetitions(int index, Int16 count)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, _settings.ControlCodes.Value.Length);
                PdmControlCode[] arr = CloneControlCodes(_settings.ControlCodes.Value);
                arr[index].Count = count;
                _settings.ControlCodes.Value = arr;
            });
        }

        /// <summary>
        /// Each entry is cloned, so edits to the copy never reach the stored entries; a null array
        /// gives null, and null entries stay null in the copy.
        /// </summary>
        static PdmControlCode[] CloneControlCodes(PdmControlCode[] src)
        {
            if (src == null)
                return null;

            PdmControlCode[] arr = new PdmControlCode[src.Length];
            for (var i = 0; i < src.Length; ++i)
            {
                if (src[i] != null)
                    arr[i] = src[i].Clone();
            }
            return arr;
        }

        /// <summary>
        /// Moves row above its neighbour: for [A,B,C] and row 2, C is removed giving [A,B] and
        /// reinserted at 1 giving [A,C,B]. Row must be from 1 to Count-1, or the list operations
        /// throw.
        /// </summary>
        public void MoveRowUp(int row)
        {
            List<PdmControlCode> l = new List<PdmControlCode>(CloneControlCodes(_settings.ControlCodes.Value));
            var item = l[row];  //the row
            l.RemoveAt(row);
            l.Insert(row - 1, item);
            _settings.ControlCodes.Value = l.ToArray();
        }

        /// <summary>
        /// Moves the entry below row up into row's place: for [A,B,C] and row 1, C is removed and
        /// reinserted at 1, giving [A,C,B]. Row must be from 0 to Count-2, or l[row + 1] throws.
        /// </summary>
        public void MoveRowDown(int row)
        {
            List<PdmControlCode> l = new List<PdmControlCode>(CloneControlCodes(_settings.ControlCodes.Value));
            var item = l[row + 1];  //the row one below
            l.RemoveAt(row + 1);
            l.Insert(row, item);
            _settings.ControlCodes.Value = l.ToArray();
        }

        public PdmControlCodeSendType SendType { get { return SendTypeSetting.Value; } set { SendTypeSetting.Value = value; } }

        public event EventHandler SendTypeChanged { add { _settings.ControlCodeSendType.ValueChanged += value; } remove { _settings.ControlCodeSendType.ValueChanged -= value; } }

        /// <summary>
        /// Send and StopSending hand the work to the state object; whether a continuous send is
        /// running is read back through IsSendingContinuousCode.
        /// </summary>
        public void Send() { InvokeServices.DoInvoke(() => { _settings.SendControlCodes(); }); }

        public bool IsSendingContinuousCode
        {
            get
            { return InvokeServices.DoInvoke(() => { return _settings.SendingContinuousControlCode.Value; }); }
        }

        public event EventHandler IsSendingContinuousCodeChanged { add { _settings.SendingContinuousControlCode.ValueChanged += value; } remove { _settings.SendingContinuousControlCode.ValueChanged -= value; } }

        #endregion

        public void StopSending() { InvokeServices.DoInvoke(() => { _settings.StopSendingControlCodes(); }); }

        public PdmControlCodeEdge SendEdge { get { return SendEdgeSetting.Value; } set { SendEdgeSetting.Value = value; } }

        #region Active

        public IBoolKind_ReadOnly Active { get { return _settings.Active; } }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Drops the state reference, then disposes and clears each setting wrapper; the state
        /// object itself is not disposed here.
        /// </summary>
        public void Dispose()
        {
            _settings = null;

            SendTypeSetting.Dispose();
            SendTypeSetting = null;
            MsbFirstSetting.Dispose();
            MsbFirstSetting = null;
            SendEdgeSetting.Dispose();
            SendEdgeSetting = null;
        }

        #endregion
    }
}
