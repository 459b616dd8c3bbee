/*
 * Collects the user-interface services the application offers to the model: clipboard access,
 * application name and version strings, and conversion between rich text and plain text. It also
 * covers image and text-size helpers, storage of report-package images, and dialogs for input and
 * prompt steps.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using DalleVex.FenmeVio.UserModel.Application;
    using DalleVex.Core;
    using DalleVex.Core.Services;
    using System.Drawing;
    using System.IO;

    public interface IAPxAppUiServices
    {
        bool IsInARemoteCall { get; }

        IClipboardOperations ClipboardOperations { get; }

        string ApplicationFullVersion { get; }

        string ApplicationFullyQualifiedFileName { get; }

        string ApplicationName { get; }

        /// <summary>
        /// isRtf and useNewFormat both default to false, so a call with only the text passes false
        /// for each.
        /// </summary>
        string GetTextAsRtf(string text, bool isRtf = false, bool useNewFormat = false);

        string GetRtfAsText(string rtf, bool useNewFormat = false);

        Image GetImageFromStream(Stream stream);

        Size GetTextSize(string text, Font font);

        string GetBetaOrDemoMessage();

        void AddImageDataToReportPackage(string imageId, byte[] imageData, string imgFormat);

        void RemoveImageDataFromReportPackage(string imageId);

        bool HandleBlobExistsExceptionAndDoReplaceIfRequested(BlobHandleExistsException blobEx, string fileName);

        /// <summary>
        /// Overloaded to take either a title and message or an InputStepKind; the typed text comes
        /// back through userResponse alongside the dialog result.
        /// </summary>
        TelviRixDialogResult ShowInputPrompt(string title, string message, out string userResponse);
        TelviRixDialogResult ShowInputPrompt(State.Statebase.Statevars.Concrete.InputStepKind step, out string userResponse);

        TelviRixDialogResult ShowPrompt(State.Statebase.Statevars.Concrete.PromptStepKindBase step, State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler progress);

        void ForceFocus();
    }
}
