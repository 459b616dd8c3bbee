using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A meter that shows readings imported from a data file (<see cref="ImportedFile"/>). The
    /// user model reads the file (<see cref="GetFileData"/>); the readings, the name and the axis
    /// the file gives are taken over when the file is chosen or read again.
    /// </summary>
    public class CustomMeterKind : MeterKind
    {
        private readonly BoolKind _refreshActive;

        public CustomMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ImportedFile = Add(new StringKind("ImportedFile"));
            CenterAxis = Add(new BoolKind("CenterAxis"));
            _refreshActive = AddTransient(new BoolKind("RefreshActive"));
            ImportedFile.ValueChanged += (s, e) => _refreshActive.Value = !string.IsNullOrEmpty(ImportedFile.Value);
        }

        /// <summary>The data file the readings come from.</summary>
        public StringKind ImportedFile { get; }

        /// <summary>Whether the bars of the meter grow from the middle of the axis (zero).</summary>
        public BoolKind CenterAxis { get; }

        /// <summary>Whether there is a file to read again.</summary>
        public IBoolKind_ReadOnly RefreshActive
        {
            get { return _refreshActive; }
        }

        /// <summary>Reads a data file; null when it holds no readings.</summary>
        public Func<string, MeterResultInfo> GetFileData { get; set; }

        /// <summary>Takes the readings of <paramref name="fileName"/>; a file without readings is refused.</summary>
        public void SetImportFileName(string fileName)
        {
            MeterResultInfo info = Read(fileName, true);
            var changes = new List<StatebaseChange> { new ScalarChange(ImportedFile, fileName) };
            AddDataChanges(info, changes);
            ChangeBatch.Commit(changes);
        }

        /// <summary>Reads the file again; with <paramref name="throwIfUnreadable"/> a file that no longer holds readings is reported.</summary>
        public void RefreshData(bool throwIfUnreadable)
        {
            MeterResultInfo info = Read(ImportedFile.Value, throwIfUnreadable);
            var changes = new List<StatebaseChange>();
            AddDataChanges(info, changes);
            ChangeBatch.Commit(changes);
        }

        /// <summary>Takes the readings away (the file stays chosen).</summary>
        public void ClearData()
        {
            Data.Value = null;
        }

        private MeterResultInfo Read(string fileName, bool throwIfUnreadable)
        {
            MeterResultInfo info = string.IsNullOrEmpty(fileName) || GetFileData == null ? null : GetFileData(fileName);
            if (info == null && throwIfUnreadable)
                throw new APException("The file " + fileName + " holds no meter readings.", APError.InvalidArgument);
            return info;
        }

        private void AddDataChanges(MeterResultInfo info, ICollection<StatebaseChange> changes)
        {
            changes.Add(new ScalarChange(Data, info?.Data));
            if (info == null)
                return;
            if (!string.IsNullOrEmpty(info.Name))
                changes.Add(new ScalarChange(CustomName, info.Name));
            info.Axis?.ApplyTo(Graph.DataAxis, changes);
        }
    }
}
