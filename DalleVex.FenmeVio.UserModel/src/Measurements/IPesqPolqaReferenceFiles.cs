/*
 * Manages reference waveform files: their names and blob handles, a per-file sample rate as text,
 * and the folder and preference-key names used for browsing. It also loads a file with replace and
 * API flags and checks the project's waveforms. ReferenceFileNamesChanged reports changes to the
 * names.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using Application;
    using Core;
    using Om.Wave;

    public interface IPesqPolqaReferenceFiles
    {
        string[] ReferenceFileNames { get; set; }

        string GetSampleRate(int fileIndex);

        string BrowseForWaveformsFolder { get; }

        string BrowseForWaveformsFolderPrefsKeyName { get; }

        string BrowseForWaveformsSubFolder { get; }

        /// <summary>
        /// ConfirmSameMode is overloaded for a file name or a WfmFileInfo, and returns a bool
        /// either way.
        /// </summary>
        bool ConfirmSameMode(string fileName);
        bool ConfirmSameMode(WfmFileInfo wfmFileInfo);

        void LoadReferenceFile(string fileName, bool replaceIfExists, bool fromAPI);

        bool HasData { get; } // used to disable sweeps until Bit Exact is true or there is at least 1 reference file loaded

        BlobHandle[] ReferenceWaveformHandles { get; }

        void SelectWaveformHandles(BlobHandle[] blobHandles);

        event EventHandler ReferenceFileNamesChanged;

        bool ProjectHasValidWaveforms();
        IEnumerable<BlobHandle> GetValidWaveformsFromProject();
    }
}
