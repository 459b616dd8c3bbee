/*
 * Exposes a statebase array of wave file path variables as a string array, running each access
 * through InvokeServices.DoInvoke. Reading copies each slot's value in index order. Writing turns
 * the given names into one scalar change per slot and commits them together through OmManager.
 * SerializeSetting reports the machine name and each expanded path through a caller-supplied
 * callback.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
    public class WaveFileNameCollection
    {
        private readonly WaveFilePathArrayKind wavefilePaths;

        public WaveFileNameCollection(WaveFilePathArrayKind waveFilePathArrayKind)
        {
            wavefilePaths = waveFilePathArrayKind;
        }

        public string[] FileNames
        {
            get => InvokeServices.DoInvoke(() =>
            {
                var names = new List<string>(wavefilePaths.Count);
                for (var i = 0; i < wavefilePaths.Count; i++)
                    names.Add(wavefilePaths[i].Value);
                return names.ToArray();
            });
            set => InvokeServices.DoInvoke(() =>
            {
                if (value == null)
                    throw APError.InvalidData.MakeException();
                OmManager.Instance.CommitMultipleChanges(MakeChangesForFileNames(value), false);
            });
        }

        /// <summary>
        /// Missing names become empty strings and extra names are dropped: with three slots and
        /// input {"a.wav"}, the slots become "a.wav" followed by two empty strings.
        /// </summary>
        internal ICollection<StatebaseChange> MakeChangesForFileNames(string[] fileNames)
        {
            var changes = new List<StatebaseChange>();
            for (var i = 0; i < wavefilePaths.Length; i++)
            {
                changes.Add(new ScalarChange(wavefilePaths[i], fileNames.Length > i ? fileNames[i] : string.Empty));
            }
            return changes;
        }

        public int Count => InvokeServices.DoInvoke(() => wavefilePaths.Count);

        internal void SerializeSetting(Action<Enum, string> addSettingToReport)
        {
            var names = FileNames;
            // An empty collection adds nothing, not even the computer name.
            if (names.Length == 0)
                return;

            addSettingToReport(ReportLabel.ComputerName, Environment.MachineName);
            for (var i = 0; i < Count; i++)
            {
                // The label name comes from the one-based index, so slot 0 maps to InputFile1;
                // Enum.Parse throws if ReportLabel has no such member.
                var label = (ReportLabel)Enum.Parse(typeof(ReportLabel), string.Format("InputFile{0}", i + 1));
                addSettingToReport(label, OmManager.Instance.ExpandVariableString(names[i], true));
            }
        }
    }
}
