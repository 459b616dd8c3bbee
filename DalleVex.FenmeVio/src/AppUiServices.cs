using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Core;
using DalleVex.Core.Services;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using static DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio
{

    /// <summary>
    /// Holds references to application services that the client UI is poised to provide.
    /// </summary>
    internal class AppUiServices : IAPxAppUiServices
    {

        #region IAPxAppUiServices Members
        /// <summary>
        /// Gets the application's executing .exe image's fully qualified file name.
        /// </summary>
        /// <value>As named.</value>
        public string ApplicationFullyQualifiedFileName
        {
            get { return System.Windows.Forms.Application.ExecutablePath; }
        }

        /// <summary>
        /// Converts the text to RTF representation, with optional new 
        /// formatting.  It returns this as a string (not as a blob).
        /// </summary>
        /// <param name="text"> As named.</param>
        /// <param name="isRtf"> if set to <c>true</c> the text is an RTF snippet. </param>
        /// <param name="useNewFormat">if set to <c>true</c> use the new formatting. The old
        /// formatting has the problem that tags like underline need to be terminated, which
        /// causes issues when being nesting.</param>
        /// <returns> A string version of the rtf formatted text.</returns>
        public string GetTextAsRtf(string text, bool isRtf, bool useNewFormat)
        {
            return DalleVex.Common.Controls.Utility.TextToRtf(text, isRtf, useNewFormat);
        }

        /// <summary>
        /// Extracts any text from the supplied rich text string (optionally with new formatting).
        /// </summary>
        /// <param name="rtf"> As named.</param>
        /// <param name="useNewFormat">if set to <c>true</c> use the new rich text parsing.</param>
        /// <returns> As named.</returns>
        public string GetRtfAsText(string rtf, bool useNewFormat = false)
        {
            return DalleVex.Common.Controls.Utility.RtfToText(rtf, useNewFormat);
        }

        public static string GetBetaOrDemoMessageStatic()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // In silent mode the result is always an empty string, even for beta or demo builds.
            if (!CommandLine.ParameterExists(CommandLineOption.Silent))      // Skip over the beta warnings if we are in silent mode.
            {
                // The mode is read once and used for both branches. According to the trailing
                // comment, it only reflects demo mode during startup.
                bool isDemo = OmManager.Instance.IsDemoMode;                // Set in FormMain::Application_Startup, but will be false after that point.
                // A beta flag shows on its own or with the demo text appended. Without a flag,
                // only demo mode produces text. Each message ends in a newline.
                if (!string.IsNullOrEmpty(Common.Controls.Utility.ApplicationBetaFlag))
                {
                    if (isDemo)
                    {
                        result.AppendLine(Common.Controls.Utility.ApplicationBetaFlag + " - " + UserModel.Properties.UserModelResources.DemoMode);
                    }
                    else
                    {
                        result.AppendLine(Common.Controls.Utility.ApplicationBetaFlag);
                    }
                }
                else if (isDemo)
                {
                    result.AppendLine(UserModel.Properties.UserModelResources.DemoMode);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Gets the beta-or-demo banner message (if in demo mode, or beta flagged application build).
        /// </summary>
        public string GetBetaOrDemoMessage()
        {
            return GetBetaOrDemoMessageStatic();
        }

        /// <summary>
        /// Adds the image data to report package.
        /// </summary>
        /// <param name="imageId"> As named.</param>
        /// <param name="imageData"> Data binary image.</param>
        /// <param name="imgFormat"> Image format for A/P printable reports, like <c>png</c> or <c>jpg</c> images.
        /// Generally speaking if you pass in a Base64 image, extract the image format from the header.  
        /// The A/P printable reports map these extensions to their appropriate image provider.</param>
        public void AddImageDataToReportPackage(string imageId, byte[] imageData, string imgFormat)
        {
            ReportPackage.Instance.AddImageData(imageId, imageData, imgFormat);
        }

        /// <summary>
        /// Removes the image data from report package.
        /// </summary>
        /// <param name="imageId">The image identifier.</param>
        public void RemoveImageDataFromReportPackage(string imageId)
        {
            ReportPackage.Instance.RemoveImageData(imageId);
        }

        /// <summary>
        /// Gets the name of the entire version string of the application.
        /// </summary>
        public string ApplicationFullVersion
        {
            get { return System.Windows.Forms.Application.ProductVersion; }
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        public string ApplicationName
        {
            get { return System.Windows.Forms.Application.ProductName; } 
        }

        /// <summary>
        /// Given a Stream holding image data, returns an Image object.
        /// Provided for the client's views; NOT intended for use by the returned Model types
        /// </summary>
        /// <param name="stream">The stream holding the image data.</param>
        /// <returns>The image object.  Client should convert to a proper UI type (e.g., PNG).</returns>
        public System.Drawing.Image GetImageFromStream(Stream stream)
        {
            return AppUtils.ImageFromStream(stream);
        }

        /// <summary>
        /// Gets the size of the text when rendered in the given font.
        /// </summary>
        /// <param name="text">  The text. </param>
        /// <param name="font">  The font. </param>
        /// <returns> The text size. This calls out to the WindowsForms MeasureText, which apparently comes out slightly too small.
        ///           So we add 4 pixels to the width and height of the computed size. </returns>
        public System.Drawing.Size GetTextSize(string text, Font font)
        {
            Size textSize = TextRenderer.MeasureText(text, font);
            // Pads the measured size by 4 pixels in each direction. For example, 100x15 becomes
            // 104x19.
            return new Size(textSize.Width + 4, textSize.Height + 4);
        }

        /// <summary>
        /// True to indicate the instrument logic is being invoked in a primary methodservice call, false otherwise.
        /// This does not take into account pass thru functionality and focuses on the logic needed at the service
        /// transition level, that is calls on the service instance itself.
        /// </summary>
        /// <value>As named.</value>
        public bool IsInARemoteCall
        {
            get { return RemoteTracking.Instance.IsInARemoteCall; }
        }

        /// <summary>Provides clipboard support to the external clients.</summary>
        /// <value>The clipboard operations for service layer clients.</value>
        public IClipboardOperations ClipboardOperations
        {
            // Returns a new stateless wrapper on each get, so callers never share an instance.
            get { return new ClipboardOps(); }
        }

        /// <summary>
        /// This prompts for overwrite question and performs a replace-all if requested
        /// </summary>
        public bool HandleBlobExistsExceptionAndDoReplaceIfRequested(BlobHandleExistsException blobEx, string fileName)
        {
            return DalleVex.Common.Controls.Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(blobEx, fileName);
        }

        /// <summary>
        /// Shows a simple input dialog box.
        /// </summary>
        /// <param name="title"> The Window title.</param>
        /// <param name="message"> The prompt message.</param>
        /// <param name="userResponse"> The user's in-line response.</param>
        /// <returns> The dialog result.</returns>
        public TelviRixDialogResult ShowInputPrompt(string title, string message, out string userResponse)
        {
            return PromptForm.ShowInputPrompt(title, message, out userResponse);
        }

        /// <summary>
        /// Shows a simple input dialog box.
        /// </summary>
        /// <param name="title"> The Window title.</param>
        /// <param name="message"> The prompt message.</param>
        /// <param name="userResponse"> The user's inline response.</param>
        /// <returns> The dialog result.</returns>
        public TelviRixDialogResult ShowInputPrompt(DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.InputStepKind step, out string userResponse)
        {
            return PromptForm.ShowPrompt(step, out userResponse);
        }


        /// <summary>
        /// Shows a prompt dialog for the specified instance.
        /// </summary>
        /// <param name="step">Data capturing a prompt, with its UI/Raiser/User configuration.</param>
        /// <param name="progressChanged">Only used/required when the supplied step's Raisor determines that it needs to communicate measurement result data
        ///                               for a passing condition (e.g., to write a data point to a real-time chart or grid).</param>
        /// <returns>The result (e.g., abort, continue, retry, etc.).</returns>
        public TelviRixDialogResult ShowPrompt( DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.PromptStepKindBase step, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler progressChanged )
        {
            // The concrete type is tested against PromptStepKind first, so a type deriving from
            // both checks goes to the prompt step form.
            State.Statebase.Statevars.Concrete.PromptStepKind promptStep = step as State.Statebase.Statevars.Concrete.PromptStepKind;
            if (promptStep != null)
            {
                return Forms.UiExtensions.ToTelviRix(PromptForm.ShowPrompt(promptStep, progressChanged));
            }

            State.Statebase.Statevars.Concrete.PassFailStepKind pefStep = step as State.Statebase.Statevars.Concrete.PassFailStepKind;
            if (pefStep != null)
            {
                return PromptForm.ShowPrompt(pefStep);
            }
            
            // Any other step type throws. A null step fails here with a NullReferenceException on
            // step.Name, not this exception.
            throw new ArgumentException("Failed to show prompt for unknown step type " + step.Name.Value);
        }

        /// <summary>
        /// A small helper callback to close the parent form when & after it has been loaded. Use case is below.
        /// </summary>
        /// <param name="sender">  Source of the event. </param>
        /// <param name="e">  Event information. </param>
        private static void Form_Load( object sender, EventArgs e )
        {
            // Do not show the form.
            ( sender as Form ).Close();
        }


        /// <summary>
        /// Forces this app's window this be the foreground window, in cases where focus could be
        /// in question. (Specifically, this is needed when in local calls, when FB has focus.)
        /// </summary>
        public void ForceFocus()
        {
            // Try to bring this thread (its main UI window) front-and-center.
            // Ultimately, window locating and ordering is a function of a thread's
            // message loop -an entirely OS-centric loop management design- so for us
            // to cause a thread to process/unwind messages queued up for that thread
            // we need to contrive some special provisions. One would be to block
            // (wait) and then control that wait (via delay, etc.), but that's a
            // terrible idea. This approach has its own complexities, but the idea
            // is to borrow a known form, one that manifests as a window, but which
            // we have control over. To that end, we instantiate a Windows Form, but
            // don't use/show it, and move it off-screen. Then, when it finishes
            // loading, it closes itself (synchronously). And once asynchronous things
            // get serialized to the UI thread as such, this UI thread will unwind
            // back here and the bring-to-front scenario takes care of itself.

            using (Form loadingForm = new Form())
            {
                // Moving it off screen keeps the short modal show from being seen.
                AppUtils.MoveWindowOffscreen(loadingForm);

                // ShowDialog runs a modal message loop. Closing from Load ends it at once, and by
                // then pending messages for this thread have been pumped.
                loadingForm.Load += Form_Load;

                // NOTE: The Form.Shown event was tried first, with no success. The
                // display-and-close of the form remains a necessary evil.
                loadingForm.ShowDialog();
                // Unhooked before disposal. The handler is static, so it holds no reference to
                // this instance.
                loadingForm.Load -= Form_Load;
            }
        }
        #endregion



        /// <summary>
        /// ClipboardOperations wraps the .NET Clipboard operations of SetData, ContainsData, and GerData.
        /// </summary>
        private class ClipboardOps : IClipboardOperations
        {
            /// <summary>
            /// Sets the supplied data the specified.
            /// </summary>
            /// <param name="format"> The format.</param>
            /// <param name="data"> The data object.</param>
            public void SetData(string format, object data)
            {
                // The static Clipboard methods need an STA thread, which callers of these wrappers
                // must provide.
                Clipboard.SetData(format, data);
            }

            /// <summary>
            /// Determines whether the clipboard contains the supplied data type.
            /// </summary>
            /// <param name="format"> The format to look for.</param>
            /// <returns>An indcator reflecting the outcome.</returns>
            public bool ContainsData(string format)
            {
                return Clipboard.ContainsData(format);
            }

            /// <summary>
            /// Gets the data on the clip board for the supplied format if present.
            /// </summary>
            /// <param name="format"> The format to look for.</param>
            /// <returns>A valid object if available -null otherwise</returns>
            public object GetData(string format)
            {
                return Clipboard.GetData(format);
            }
        }

    }
}
