/*
 * A contract for a signal picker. It lists signal names and holds the selected one, and reports
 * whether new signals can be created and whether the selection can be edited. It loads a signal
 * from a file or a handle, optionally into the generator, and raises SignalDefinitionChanged.
 */
using DalleVex.API;
using DalleVex.Core;
using System;
using System.Windows.Forms;
using Om = DalleVex.Om;
using SBS = DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Forms
{
    internal interface ISignalSelector
    {
        string[] SignalNames { get; }
        string SelectedSignal { get; set; }
        bool CanCreateNewSignals { get; }
        bool CanEditSelectedSignal { get; }
        void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile);
        void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator);
        event EventHandler SignalDefinitionChanged;
        void CreateNewSignalDefinition(bool selectIntoGenerator);
    }
}
