using System.Collections.Generic;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Components;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Provides <see cref="CompareBitstream"/> <see cref="IPromptSettings"/>.
    /// </summary>
    /// <seealso cref="DalleVex.FenmeVio.Dialogs.IPromptSettings" />
    internal class CompareBitstreamMeasurementPromptSettings : IPromptSettings
    {
        /// <summary>
        /// The context
        /// </summary>
        private readonly CompareBitstreamContext _context;
        /// <summary>
        /// The buttons
        /// </summary>
        private readonly List<PromptButtonInfo> _buttons;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompareBitstreamMeasurementPromptSettings" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public CompareBitstreamMeasurementPromptSettings(CompareBitstreamContext context)
        {
            _context = context;
            // The list order is OK first, then Cancel. Callers iterating ButtonInfo get the
            // buttons in that order.
            _buttons = new List<PromptButtonInfo>();

            // The aux control settings are read once here, so buttons built now keep their aux
            // control even if the sequence properties change while the prompt is up.
            var sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
            // OK is always shown. Its aux control is attached only when enabled in the sequence
            // properties; otherwise AuxControl stays null.
            _buttons.Add(new PromptButtonInfo()
            {
                Text = Resources.ButtonOK,
                ImageIndex = ImageDescriptor.None,
                DialogResult = System.Windows.Forms.DialogResult.OK,
                AuxControl = sequenceProperties.AuxControlForOkPass.Enabled.Value ? sequenceProperties.AuxControlForOkPass : null,
                ShowOnPrompt = true
            });
            // Cancel is always in the list, even when PromptDisplayCancel hides it, so a hidden
            // Cancel can still carry the cancel/abort aux control.
            _buttons.Add(new PromptButtonInfo()
            {
                Text = Resources.ButtonCancel,
                DialogResult = System.Windows.Forms.DialogResult.Cancel,
                AuxControl = sequenceProperties.AuxControlForCancelAbort.Enabled.Value ? sequenceProperties.AuxControlForCancelAbort : null,
                ShowOnPrompt = context.Settings.PromptDisplayCancel.Value
            });
        }

        /// <summary>
        /// Gets the button information.
        /// </summary>
        /// <value>The button information.</value>
        public IEnumerable<PromptButtonInfo> ButtonInfo
        {
            get
            {
                // The live list is returned, not a copy. A caller that casts it back to a list
                // could change the buttons.
                return _buttons;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                // The name comes from the context, not from Settings, unlike the timeout, icon and
                // sound values below.
                return _context.Name.Value;
            }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get
            {
                return _context.PromptMessage.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether timeout is enabled.
        /// </summary>
        /// <value><c>true</c> if [timeout enabled]; otherwise, <c>false</c>.</value>
        public bool TimeoutEnabled
        {
            get
            {
                return _context.Settings.PromptTimeoutEnabled.Value;
            }
        }

        /// <summary>
        /// Gets the timeout seconds.
        /// </summary>
        /// <value>The timeout seconds.</value>
        public double TimeoutSeconds
        {
            get
            {
                // This is only meaningful when TimeoutEnabled is true. The value is passed through
                // unchecked, so zero or negative values reach the prompt as they are.
                return _context.Settings.PromptTimeoutSeconds.Value;
            }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public API.MessageBoxIcon Icon
        {
            get
            {
                return _context.Settings.PromptIcon.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [play alert sound].
        /// </summary>
        /// <value><c>true</c> if [play alert sound]; otherwise, <c>false</c>.</value>
        public bool PlayAlertSound
        {
            get
            {
                return _context.Settings.PromptPlayAlertSound.Value;
            }
        }

        /// <summary>
        /// Gets the prompt image handle.
        /// </summary>
        /// <value>The prompt image handle.</value>
        public BlobHandle PromptImageHandle
        {
            get
            {
                // This comes straight from the measurement settings. When no image is set,
                // whatever empty handle the settings hold is what gets returned.
                return _context.Settings.PromptImageHandle.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [allow edit generator settings].
        /// </summary>
        /// <value><c>true</c> if [allow edit generator settings]; otherwise, <c>false</c>.</value>
        public bool AllowEditGeneratorSettings
        {
            get
            {
                // Note we are not supporting editing generator settings from this prompt
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [responds to aux control]. This only deals with pink aux controls. There is
        /// another mechanism for dealing with user selections from dialog levels.
        /// </summary>
        /// <value><c>true</c> if [responds to aux control]; otherwise, <c>false</c>.</value>
        public bool RespondsToAuxControl
        {
            get
            {
                // Unlike the buttons, this is read fresh on every access, so it follows the
                // current sequence properties rather than those at construction time.
                var sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                // Also counts the fail/ignore line, which has no button in this prompt, so the
                // result can be true even when neither OK nor Cancel has an aux control attached.
                return sequenceProperties.AuxControlForOkPass.Enabled.Value ||
                    sequenceProperties.AuxControlForCancelAbort.Enabled.Value ||
                    sequenceProperties.AuxControlForFailIgnore.Enabled.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this prompt may provide input to the measurement.
        /// </summary>
        /// <value><c>true</c> if [prompt for user input]; otherwise, <c>false</c>.</value>
        public bool PromptForUserInput
        {
            get
            {
                // This prompt never supplies input back to the comparison measurement; it only
                // confirms or cancels.
                return false;
            }
        }
    }
}
