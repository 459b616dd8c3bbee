using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Common.Controls;
using DalleVex.Core;

namespace DalleVex.Common.Dialogs
{
    /// <summary>
    /// Retry prompt settings.
    /// </summary>
    internal class RetryPromptSettings : IPromptSettings
    {
        #region Fields

        /// <summary>
        /// String specifying the message.
        /// </summary>
        private readonly string message;

        /// <summary>
        /// Aux control input settings.
        /// </summary>
        private readonly SequenceAuxControlInputSettings auxControlSettings;

        /// <summary>
        /// The prompt button's info list.
        /// </summary>
        private readonly List<PromptButtonInfo> buttons;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RetryPromptSettings"/> class.
        /// </summary>
        /// <param name="message">String specifying the message.</param>
        /// <param name="auxControlSettings">Aux control input settings.</param>
        public RetryPromptSettings(string message, SequenceAuxControlInputSettings auxControlSettings)
        {
            // The message is stored already converted to RTF, so Message returns RTF rather than
            // the caller's plain text.
            this.message = Utility.TextToRtf(message, false, false);
            this.auxControlSettings = auxControlSettings;
            // The list order, Abort then Retry then Ignore, is the order ButtonInfo yields.
            this.buttons = new List<PromptButtonInfo>();
            // Each button takes its external control input only when the matching enable flag is
            // set; otherwise AuxControl stays null and the button answers only to the user.
            // auxControlSettings is dereferenced here, so it must not be null.
            this.buttons.Add(new PromptButtonInfo() { Text = FenmeVio.Properties.Resources.Abort, DialogResult = System.Windows.Forms.DialogResult.Abort, AuxControl = auxControlSettings.AuxControlInForCancelAbortEnabled ? auxControlSettings.AuxControlForCancel.AuxControl : null, ShowOnPrompt = true });
            // Retry is the only button marked as default.
            this.buttons.Add(new PromptButtonInfo() { Text = FenmeVio.Properties.Resources.Retry, DialogResult = System.Windows.Forms.DialogResult.Retry, AuxControl = auxControlSettings.AuxControlInForRetryEnabled ? auxControlSettings.AuxControlForRetry.AuxControl : null, ShowOnPrompt = true, IsDefaultButton = true });
            // Ignore is tied to the fail-ignore input, not to a separate ignore flag.
            this.buttons.Add(new PromptButtonInfo() { Text = FenmeVio.Properties.Resources.Ignore, DialogResult = System.Windows.Forms.DialogResult.Ignore, AuxControl = auxControlSettings.AuxControlInForFailIgnoreEnabled ? auxControlSettings.AuxControlForIgnore.AuxControl : null, ShowOnPrompt = true });
        }

        #region Properties

        /// <summary>
        /// Gets the button info.
        /// </summary>
        /// <value>
        /// The button info.
        /// </value>
        public IEnumerable<PromptButtonInfo> ButtonInfo { get { return this.buttons; } }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get { return FenmeVio.Properties.Resources.SequenceStepFailedTitle; } }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get { return this.message; } }

        /// <summary>
        /// Gets a value indicating whether [timeout enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [timeout enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool TimeoutEnabled { get { return false; } }

        /// <summary>
        /// Gets the timeout seconds.
        /// </summary>
        /// <value>
        /// The timeout seconds.
        /// </value>
        public double TimeoutSeconds { get { return 0; } }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public MessageBoxIcon Icon { get { return MessageBoxIcon.Error; } }

        /// <summary>
        /// Gets a value indicating whether [play alert sound].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [play alert sound]; otherwise, <c>false</c>.
        /// </value>
        public bool PlayAlertSound { get { return false; } }

        /// <summary>
        /// Gets the prompt image handle.
        /// </summary>
        /// <value>
        /// The prompt image handle.
        /// </value>
        public BlobHandle PromptImageHandle { get { return null; } }

        /// <summary>
        /// Gets a value indicating whether [allow edit generator settings].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow edit generator settings]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowEditGeneratorSettings { get { return false; } }

        /// <summary>
        /// Gets a value indicating whether [responds to aux control].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [responds to aux control]; otherwise, <c>false</c>.
        /// </value>
        public bool RespondsToAuxControl
        {
            get
            {
                // This must use the same three flags as the constructor, so it is true exactly
                // when at least one button has an AuxControl.
                return this.auxControlSettings.AuxControlInForCancelAbortEnabled ||
                       this.auxControlSettings.AuxControlInForRetryEnabled ||
                       this.auxControlSettings.AuxControlInForFailIgnoreEnabled;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [prompt for user input].
        /// </summary>
        public bool PromptForUserInput { get { return false; } }

        #endregion
    }
}
