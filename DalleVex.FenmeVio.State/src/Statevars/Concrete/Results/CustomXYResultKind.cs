using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// An XY result that shows data imported from a data file (<see cref="ImportedFile"/>). The
    /// user model reads the file (<see cref="GetFileData"/>); the data, the name and the axes
    /// the file gives are taken over when the file is chosen or read again.
    /// </summary>
    public class CustomXYResultKind : DataResultConfigKind
    {
        private readonly BoolKind _refreshActive;

        public CustomXYResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ImportedFile = Add(new StringKind("ImportedFile"));
            _refreshActive = AddTransient(new BoolKind("RefreshActive"));
            ImportedFile.ValueChanged += (s, e) => _refreshActive.Value = !string.IsNullOrEmpty(ImportedFile.Value);
        }

        /// <summary>The data file the data comes from.</summary>
        public StringKind ImportedFile { get; }

        /// <summary>Whether there is a file to read again.</summary>
        public IBoolKind_ReadOnly RefreshActive
        {
            get { return _refreshActive; }
        }

        /// <summary>Reads a data file; null when it holds no XY data.</summary>
        public Func<string, XYResultInfo> GetFileData { get; set; }

        /// <summary>Takes the data of <paramref name="fileName"/>; a file without XY data is refused.</summary>
        public void SetImportFileName(string fileName)
        {
            XYResultInfo info = Read(fileName, true);
            var changes = new List<StatebaseChange> { new ScalarChange(ImportedFile, fileName) };
            AddDataChanges(info, changes);
            ChangeBatch.Commit(changes);
        }

        /// <summary>Reads the file again; with <paramref name="throwIfUnreadable"/> a file that no longer holds XY data is reported.</summary>
        public void RefreshData(bool throwIfUnreadable)
        {
            XYResultInfo info = Read(ImportedFile.Value, throwIfUnreadable);
            var changes = new List<StatebaseChange>();
            AddDataChanges(info, changes);
            ChangeBatch.Commit(changes);
        }

        /// <summary>Takes the data away (the file stays chosen).</summary>
        public void ClearData()
        {
            Data.Value = null;
        }

        private XYResultInfo Read(string fileName, bool throwIfUnreadable)
        {
            XYResultInfo info = string.IsNullOrEmpty(fileName) || GetFileData == null ? null : GetFileData(fileName);
            if (info == null && throwIfUnreadable)
                throw new APException("The file " + fileName + " holds no XY data.", APError.InvalidArgument);
            return info;
        }

        private void AddDataChanges(XYResultInfo info, ICollection<StatebaseChange> changes)
        {
            changes.Add(new ScalarChange(Data, info?.Data));
            if (info == null)
                return;
            if (!string.IsNullOrEmpty(info.Name))
                changes.Add(new ScalarChange(CustomName, info.Name));
            info.XAxis?.ApplyTo(Graph.XAxis, changes);
            info.YAxis?.ApplyTo(Graph.DataAxis, changes);
        }
    }
}
