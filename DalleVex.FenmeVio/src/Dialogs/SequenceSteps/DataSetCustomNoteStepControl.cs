/*
 * Builds, in code, a group box with three radio buttons and two text boxes. Connect copies the
 * note settings' values into the controls, and the user's edits change only the controls.
 * GetChanges compares the controls with the settings and returns one ScalarChange for each value
 * that differs, in the order note type, prompt text, custom text. Each text box is enabled only
 * while its radio button is checked. GetChanges returns nothing until Connect has been given
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>
    /// The note a measurement step puts on its data set (a step's DataNoteStepSettingsKind): no
    /// note, a note the operator is asked for (with the question), or a fixed text. The control
    /// edits copies; GetChanges hands the differences to the dialog, which commits them on OK.
    /// </summary>
    internal class DataSetCustomNoteStepControl : UserControl
    {
        private readonly RadioButton radioButtonNone;
        private readonly RadioButton radioButtonPrompt;
        private readonly RadioButton radioButtonCustom;
        private readonly TextBox textBoxPrompt;
        private readonly TextBox textBoxCustom;
        /// <summary>
        /// The settings last given to Connect; while this is null, GetChanges returns an empty
        /// list.
        /// </summary>
        private DataNoteStepSettingsKind _settings;

        public DataSetCustomNoteStepControl()
        {
            SuspendLayout();
            var groupBox = new GroupBox { Text = "Data set note", Dock = DockStyle.Fill };
            // The three radio buttons share the group box as parent, so checking one unchecks the
            // others.
            radioButtonNone = new RadioButton { Text = "No note", Location = new Point(10, 20), AutoSize = true };
            radioButtonPrompt = new RadioButton { Text = "Ask the operator:", Location = new Point(10, 46), AutoSize = true };
            textBoxPrompt = new TextBox { Location = new Point(150, 44), Width = 200, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            radioButtonCustom = new RadioButton { Text = "Fixed text:", Location = new Point(10, 72), AutoSize = true };
            textBoxCustom = new TextBox { Location = new Point(150, 70), Width = 200, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            groupBox.Controls.AddRange(new Control[] { radioButtonNone, radioButtonPrompt, textBoxPrompt, radioButtonCustom, textBoxCustom });
            Controls.Add(groupBox);
            Size = new Size(360, 102);
            // All three buttons are handled because a switch raises CheckedChanged on both the
            // button being checked and the one being unchecked.
            radioButtonNone.CheckedChanged += (sender, e) => UpdateEnabled();
            radioButtonPrompt.CheckedChanged += (sender, e) => UpdateEnabled();
            radioButtonCustom.CheckedChanged += (sender, e) => UpdateEnabled();
            ResumeLayout(false);
        }

        /// <summary>Shows the step's note settings (null: the step has none, the control is disabled).</summary>
        public void Connect(DataNoteStepSettingsKind settings)
        {
            _settings = settings;
            // With null the control is disabled, but the values shown before are left in the
            // controls.
            Enabled = settings != null;
            if (settings == null)
            {
                return;
            }
            // If NoteType holds none of the three values, no button is checked, and GetChanges
            // would then read None and report a change to None.
            radioButtonNone.Checked = settings.NoteType.Value == DataNoteType.None;
            radioButtonPrompt.Checked = settings.NoteType.Value == DataNoteType.Prompt;
            radioButtonCustom.Checked = settings.NoteType.Value == DataNoteType.Custom;
            textBoxPrompt.Text = settings.PromptText.Value;
            textBoxCustom.Text = settings.CustomText.Value;
            // Called directly because CheckedChanged does not fire when a button's state stays the
            // same.
            UpdateEnabled();
        }

        /// <summary>The edits that differ from the step's settings; empty when nothing changed or none are shown.</summary>
        public List<StatebaseChange> GetChanges()
        {
            var changes = new List<StatebaseChange>();
            if (_settings == null)
            {
                return changes;
            }
            // None is the fallback whenever neither Prompt nor Custom is checked.
            DataNoteType noteType = radioButtonPrompt.Checked ? DataNoteType.Prompt
                                    : radioButtonCustom.Checked ? DataNoteType.Custom
                                    : DataNoteType.None;
            if (noteType != _settings.NoteType.Value)
            {
                changes.Add(new ScalarChange(_settings.NoteType, noteType));
            }
            // Text is compared even for the mode that is not chosen. For example, editing the
            // question and then choosing Fixed text reports both a NoteType change and a
            // PromptText change.
            if (textBoxPrompt.Text != _settings.PromptText.Value)
            {
                changes.Add(new ScalarChange(_settings.PromptText, textBoxPrompt.Text));
            }
            if (textBoxCustom.Text != _settings.CustomText.Value)
            {
                changes.Add(new ScalarChange(_settings.CustomText, textBoxCustom.Text));
            }
            return changes;
        }

        private void UpdateEnabled()
        {
            textBoxPrompt.Enabled = radioButtonPrompt.Checked;
            textBoxCustom.Enabled = radioButtonCustom.Checked;
        }
    }
}
