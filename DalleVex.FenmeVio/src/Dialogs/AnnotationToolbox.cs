/*
 * A floating tool window that edits one graph annotation at a time. SetAnnotation binds or unbinds
 * an annotation: it wires the model's FontChanged event and the combo box handlers, and enables or
 * disables the formatting controls. Button and combo handlers write changes into the annotation's
 * model, and FontChanged copies model changes back into the controls. OnLoad sizes the window to
 * fit the visible toolbar items, and closing turns editing off before FormClosed releases the
 * annotation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
    partial class AnnotationToolbox : Form
    {
        /// <summary>
        /// The annotation bound to the controls, or null. The formatting buttons and combos are
        /// enabled only while it is non-null, so their handlers use it without checking.
        /// </summary>
        private Graphs.GraphAnnotation graphAnnotation;
        
        /// <summary>
        /// Every entry is a whole number, so Int32.Parse in the size handler succeeds for any
        /// selection.
        /// </summary>
        private static readonly string[] fontSizes = { "8", "9", "10", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };

        public AnnotationToolbox()
        {
            InitializeComponent();

            Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxFontSize, fontSizes, string.Empty);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // fit size to toolstrip items
            int width = 0;
            // Adds up the padded width of every visible item so the client area fits the toolbar
            // exactly.
            foreach (ToolStripItem item in apToolStrip1.Items)
            {
                if (item.Visible)
                {
                    int padding = 2;
                    // An item reports zero width until the strip has room to lay it out. The form
                    // is widened by 2, then 4, then 6 pixels and so on until the item gets a
                    // width.
                    while (item.Width == 0)
                    {
                        Size = new Size(Width + padding, Height);
                        padding += 2;
                    }

                    int itemWidth = item.Padding.Left + item.Width + item.Padding.Right;
                    width += itemWidth;
                }
            }

            // Adds the frame and 3D border widths twice, once for the left edge and once for the
            // right.
            width += (SystemInformation.FrameBorderSize.Width * 2) + (SystemInformation.Border3DSize.Width * 2);
            ClientSize = new Size(width, apToolStrip1.Height);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unbinding removes this form's FontChanged handler from the model, so a model that
            // outlives the form no longer calls into it.
            SetAnnotation(null);
            
            base.OnFormClosed(e);
        }

        public void SetAnnotation(Graphs.GraphAnnotation annotation)
        {
            if (graphAnnotation != null)
            {
                // Passing the already bound annotation takes the else branch, which only turns
                // editing back on. It returns before the events are wired again, so no handler is
                // attached twice.
                if (graphAnnotation != annotation)
                {
                    graphAnnotation.Model.FontChanged -= FontChanged;
                    graphAnnotation.EnableEdit = false;
                    toolStripButtonDelete.Enabled = false;
                    // The combo handlers are detached before SelectedIndex is reset to -1, so
                    // clearing the controls never writes into the model.
                    toolStripComboBoxFontNames.SelectedIndexChanged -= FontNameComboBox_SelectedValueChanged;
                    toolStripComboBoxFontNames.SelectedIndex = -1;
                    toolStripComboBoxFontNames.Enabled = false;
                    toolStripComboBoxFontSize.SelectedIndexChanged -= FontSizeComboBox_SelectedValueChanged;
                    toolStripComboBoxFontSize.SelectedIndex = -1;
                    toolStripComboBoxFontSize.Enabled = false;
                    toolStripButtonBold.Enabled = false;
                    toolStripButtonBold.Checked = false;
                    toolStripButtonItalic.Enabled = false;
                    toolStripButtonItalic.Checked = false;
                    toolStripButtonUnderline.Enabled = false;
                    toolStripButtonUnderline.Checked = false;
                    toolStripButtonFontColor.Enabled = false;
                    toolStripButtonFillColor.Enabled = false;
                }
                else
                {
                    graphAnnotation.EnableEdit = true;
                    return;
                }
            }
            graphAnnotation = annotation;
            if (graphAnnotation != null)
            {
                graphAnnotation.Model.FontChanged += FontChanged;
                toolStripButtonDelete.Enabled = true;
                toolStripComboBoxFontNames.Enabled = true;
                // Each combo's value is set before its handler is attached, so showing the current
                // font does not write it back into the model.
                toolStripComboBoxFontNames.SelectedFontName = annotation.Model.Font.Name;
                toolStripComboBoxFontNames.SelectedIndexChanged += FontNameComboBox_SelectedValueChanged;
                toolStripComboBoxFontSize.Enabled = true;
                // A size of 12 formats as "12" and selects the matching list entry.
                toolStripComboBoxFontSize.SelectedItem = annotation.Model.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture);
                toolStripComboBoxFontSize.SelectedIndexChanged += FontSizeComboBox_SelectedValueChanged;
                toolStripButtonBold.Enabled = true;
                toolStripButtonBold.Checked = annotation.Model.Font.Bold;
                toolStripButtonItalic.Enabled = true;
                toolStripButtonItalic.Checked = annotation.Model.Font.Italic;
                toolStripButtonUnderline.Enabled = true;
                toolStripButtonUnderline.Checked = annotation.Model.Font.Underline;
                toolStripButtonFontColor.Enabled = true;
                toolStripButtonFillColor.Enabled = true;
                graphAnnotation.EnableEdit = true;
            }
        }

        /// <summary>
        /// Only switches editing off. Unbinding and detaching the events happens later, in
        /// OnFormClosed.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (graphAnnotation != null)
            {
                graphAnnotation.EnableEdit = false;
            }
        }

        /// <summary>
        /// Copies the model's font into the controls after any font change. The size is truncated
        /// to an int so that 12.0 becomes "12" and matches the list entries.
        /// </summary>
        private void FontChanged(
            	   object sender,
            	   EventArgs e)
        {
            toolStripComboBoxFontNames.SelectedFontName = graphAnnotation.Model.Font.Name;
            toolStripButtonUnderline.Checked = graphAnnotation.Model.Font.Underline;
            toolStripButtonItalic.Checked = graphAnnotation.Model.Font.Italic;
            toolStripButtonBold.Checked = graphAnnotation.Model.Font.Bold;
            toolStripComboBoxFontSize.SelectedItem = ((int)graphAnnotation.Model.Font.Size).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void buttonItemNew_Activate(
                                            object sender,
                                            EventArgs e)
        {
            // Turning New on stops editing of the bound annotation. Turning it off does not turn
            // editing back on.
            toolStripButtonNew.Checked = !toolStripButtonNew.Checked;
            if (toolStripButtonNew.Checked && graphAnnotation != null)
            {
                graphAnnotation.EnableEdit = false;
            }
        }

        private void buttonItemBold_Activate(
                                             object sender,
                                             EventArgs e)
        {
            // The new value comes from the model's current font, not from the button. The button's
            // check state changes only through FontChanged.
            graphAnnotation.Model.SetBold(!graphAnnotation.Model.Font.Bold);
        }

        private void buttonItemItalic_Activate(
                                               object sender,
                                               EventArgs e)
        {
            graphAnnotation.Model.SetItalic(!graphAnnotation.Model.Font.Italic);
        }

        private void buttonItemUnderline_Activate(
                                                  object sender,
                                                  EventArgs e)
        {
            graphAnnotation.Model.SetUnderline(!graphAnnotation.Model.Font.Underline);
        }

        private void FontSizeComboBox_SelectedValueChanged(
                                                  object sender,
                                                  EventArgs e)
        {
            // The selected text always comes from fontSizes, so it parses as a whole point size.
            graphAnnotation.Model.SetFontSize(System.Int32.Parse(toolStripComboBoxFontSize.SelectedItem.ToString()));
        }

        private void FontNameComboBox_SelectedValueChanged(
                                                  object sender,
                                                  EventArgs e)
        {
            graphAnnotation.Model.SetFontName(toolStripComboBoxFontNames.SelectedItem.ToString());
        }

        /// <summary>
        /// Reads or sets the New button's toggle state. Setting it does not change EnableEdit on
        /// the annotation.
        /// </summary>
        public bool AddNewState
        {
            get
            {
                return toolStripButtonNew.Checked;
            }
            set
            {
                toolStripButtonNew.Checked = value;
            }
        }

        public Graphs.GraphAnnotation ActiveAnnotation
        {
            get
            {
                return graphAnnotation;
            }
        }

        private void buttonItemDelete_Activate(
                                               object sender,
                                               EventArgs e)
        {
            if (graphAnnotation != null)
            {
                // The toolbox keeps this annotation bound after Remove until SetAnnotation is
                // called again.
                graphAnnotation.Remove();
            }
        }

        private void buttonItemFontColor_Activate(
                                                  object sender,
                                                  EventArgs e)
        {
            // The shared dialog opens with the current font color. The model changes only when the
            // user confirms with OK, so Cancel leaves it as it was.
            colorDialog.Color = graphAnnotation.Model.FontColor;
            if (colorDialog.ShowDialog(Owner) == DialogResult.OK)
            {
                graphAnnotation.Model.FontColor = colorDialog.Color;
            }
        }

        private void buttonItemFillColor_Activate(
                                                  object sender,
                                                  EventArgs e)
        {
            // Same flow as the font color handler, applied to the fill color, with the dialog
            // parented to the owner form.
            colorDialog.Color = graphAnnotation.Model.FillColor;
            if (colorDialog.ShowDialog(Owner) == DialogResult.OK)
            {
                graphAnnotation.Model.FillColor = colorDialog.Color;
            }
        }
    }
}
