/*
 * Defines what the model may ask of the host application: window size, position and visibility,
 * closing the project or exiting, and cancelling the current operation or pasting. It also covers
 * converting report documents, Bluetooth and ASIO device selection, and the work sequence steps
 * hand to the host, such as shell steps, result export and import, limit import and exception
 * reports. UI services and the blocking-action factory are reached through properties.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using static DalleVex.FenmeVio.State.Facade.OmManager;
    using DalleVex.FenmeVio.UserModel.Application;
    using DalleVex.FenmeVio.UserModel.Data;
    using DalleVex.API;
    using DalleVex.Core;
    using System.ComponentModel;

    public interface IAPxHostApplication
    {
        void Maximize();

        void Minimize();

        void Restore();
        /// <summary>
        /// Width, Height, Left and Top are read and written as int values.
        /// </summary>
        int Width { get; set; }
        int Height { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        bool UserVisibleValue { get; set; }
        bool IsNavigatorVisible { get; set; }
        void Exit();
        bool TryCloseProject();

        /// <summary>
        /// Uses CancelEventHandler, so a subscriber can set Cancel on the CancelEventArgs it
        /// receives.
        /// </summary>
        event CancelEventHandler OnAppClosing;

        void RequestCancelCurrentOperation();
        void PasteFromClipboard();
        void ConvertDocxFile(ProjectFile project, BlobHandle custReport, ProjectConversionLogMessageHandler logMessage, int projectFileVersion, bool convertTags);

        IAPxAppUiServices UiServices { get; }
        IBlockingActionFactory BlockingActionFactory { get; }

        string GetBluetoothDeviceAddress();
        bool ConnectAsioDevice();
        State.Statebase.Statevars.Concrete.ISelectedBluetoothDeviceInfo SelectBluetoothDevice(string currentAddr);

        ISystemPreferences SystemPreferences { get; }

        void ExecShellStep(State.Statebase.Statevars.Concrete.ShellStepKind shellStep);

        void ExportResultFromSequence(string fileName, State.Statebase.Statevars.Concrete.Results.ResultKindBase result, State.Statebase.Statevars.Concrete.ExportResultValues state,
                                      State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler progress);

        void ImportResultInSequence(string fileName, string notes, State.Statebase.Statevars.Concrete.Results.ResultKindBase result,
                                    State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler progress);

        void ImportLimitsInSequence(State.Statebase.Statevars.Concrete.ImportLimitsDataStepKind.ImportLimitDataInfo info, State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler progress);
        /// <summary>
        /// forceThrowException is optional and stays false unless a caller passes true.
        /// </summary>
        void DoExceptionReport(APException ex, bool isWarning, string details, bool forceThrowException = false);
    }
}
