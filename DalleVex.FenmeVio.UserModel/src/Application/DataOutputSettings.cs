/*
 * Exposes a sequencer's data output options for the API: whether meter readings are appended to a
 * table, and the name of the data file. The flag is read and written through
 * InvokeServices.DoInvoke on the sequencer's state. The file name goes through a StringSetting
 * bound to AppendDataFileName.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class DataOutputSettings : MarshalByRefObject, ISequenceDataOutput
    {
        private readonly SequencerKind _sequencer;

        public StringSetting AppendFileNameSetting { get; private set; }

        internal DataOutputSettings(SequencerKind sequencer)
        {
            _sequencer = sequencer;
            AppendFileNameSetting = new StringSetting(sequencer.AppendDataFileName, null);
        }
        public bool WriteMeterReadingsToCsvFile
        {
            get { return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<bool>(delegate
                {return _sequencer.AppendDataToTable.CurrentState.Value;})); }
            // The assignment expression is returned only to fit MethodInvoke<bool>; the setter
            // discards the result.
            set { InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<bool>(delegate
                { return _sequencer.AppendDataToTable.CurrentState.Value = value; })); }
        }

        public string MeterReadingsFileName
        {
            get { return AppendFileNameSetting.Value; }
            set { AppendFileNameSetting.Value = value; }
        }

        public void Dispose()
        {
            AppendFileNameSetting.Dispose();
            // After Dispose, MeterReadingsFileName throws a NullReferenceException because the
            // setting is null.
            AppendFileNameSetting = null;
        }
    }
}
