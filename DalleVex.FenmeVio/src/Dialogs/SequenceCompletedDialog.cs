using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Dialog for displaying results of running a sequence.
    /// </summary>
	internal partial class SequenceCompletedDialog : Form
	{
        /// <summary>
        /// When this is null, GPI readings never close the dialog.
        /// </summary>
        private IAuxControlState auxControl;
	    private Image customImage;
	    private const string windowPrefKey = "SequenceCompletedDialog";

		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceCompletedDialog"/> class.
		/// </summary>
        public SequenceCompletedDialog()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceCompletedDialog"/> class.
		/// </summary>
		/// <param name="passed"> Flag that is true if sequence passed. </param>
		/// <param name="message"> Message to display. </param>
		/// <param name="passedImageHandle"> Blob handle of image to display if sequence passed. </param>
		/// <param name="failedImageHandle"> Blob handle of image to display if sequence failed. </param>
		/// <param name="auxControl"> Aux control state used to close the dialog on a GPI reading. </param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Objects are disposed in Dispose(bool).")]
        public SequenceCompletedDialog(bool passed, string message, BlobHandle passedImageHandle, BlobHandle failedImageHandle, IAuxControlState auxControl)
            : this()
        {
            this.auxControl = auxControl;

            if (auxControl != null)
            {                
                // GPI changes are only watched when aux control state is given.
                OmManager.Instance.GpiValueChanged += new EventHandler(this.GpiData_ValueChanged);
            }

            // A null handle falls back to the built-in pass or fail image.
            BlobHandle image = passed ? passedImageHandle : failedImageHandle;
            if (image != null)
            {
                // The blob stream is closed here. The image built from it is owned by this dialog
                // and released in Dispose.
                using (Stream imageData = BlobStore.Instance.GetBlob(image))
                {
                    customImage = AppUtils.ImageFromStream(imageData);
                }
            }

            // label text
            label1.Text = message;

            // pass/fail image
            pictureBox1.Image = customImage ??
                (!passed ? StaticResources.FailLarge : (Image)StaticResources.PassLarge);
		}

		/// <summary>
		/// Handles load event.
		/// </summary>
		/// <param name="e"> Event arguments. </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The window placement restored here is saved again in OnFormClosed under the same
            // key.
            WindowUtilities.RestoreWindowPreferences(this, SequenceCompletedDialog.windowPrefKey);
        }

		/// <summary>
		/// Handles Shown event.
		/// </summary>
		/// <param name="e"> Event arguments. </param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // adjust size of picture box
            this.CalculateImageSizeAndLabelPosition();

            // Sizing runs in OnShown, once the layout and handles exist. In demo mode the dialog
            // paints, stays up for one second, then closes with OK. Otherwise the current GPI
            // value is checked at once, in case it already matches.
            if (this.auxControl != null && OmManager.Instance.IsDemoMode)
            {
                // process events before delay.
                Utility.PeekAndPumpMessages(this.Handle, 
                    Utility.PeekAndPumpMessageType.PaintMessages,
                    false);

                Thread.Sleep(1000);
                this.CloseDialogForGpi(DialogResult.OK);
            }
            else
            {
                this.HandleGpiValueChanged();
            }
        }
        /// <summary>
        /// Calculates the label font size
        /// </summary>
	    private void CalculateLabelFontSize()
	    {
            // adjust label font size, if needed
	        float form_font_size = this.Font.Size;
            float label_font_size = this.label1.Font.Size;

	        string message = this.label1.Text;

	        // Somewhat arbitrarily, use form scale to adjust the maximum height that can be changed in the dialog.
	        Size form_size = this.ClientSize;

	        using (Graphics label_graphics = Graphics.FromHwnd(this.label1.Handle))
	        {
	            Font label_font = (Font)this.label1.Font.Clone();

	            SizeF sz = label_graphics.MeasureString(message, label_font, this.label1.Width);
	            // This is the ratio of the wrapped text height to the client height. Example: 300
	            // px of text in a 200 px client gives 1.5, so an 18 pt label font drops to 12 pt.
	            float scaled_sizeY = sz.Height/form_size.Height;
	            if (scaled_sizeY > 1)
	            {
	                label_font.Dispose();

	                // The label font never shrinks below the form's font size.
	                label_font_size = Math.Max(form_font_size, label_font_size / scaled_sizeY);

	                label_font = new Font(this.label1.Font.FontFamily, label_font_size);
                    sz = label_graphics.MeasureString(message, label_font, this.label1.Width);

	                // If the text is still too tall, the label and the form grow by the
	                // difference.
	                if (sz.Height > this.label1.Height)
	                {
	                    int growby = (int) (sz.Height - this.label1.Height);
	                    this.label1.Height += growby;
                        this.ClientSize = new Size(form_size.Width, form_size.Height + growby);
	                }
	            }

	            // A size within one point of the form font is replaced by the form's own font.
	            if (label_font_size - 1 < form_font_size)
	            {
	                label_font = this.Font;
	            }

	            this.label1.Font = label_font;
	        }
	    }

        /// <summary>
        /// Save preferences.
        /// </summary>
        /// <param name="e"> Event data </param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, SequenceCompletedDialog.windowPrefKey, PreferencesType.User);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// closes out the dialog, due to a GPI event..
        /// </summary>
        /// <param name="result"></param>
	    private void CloseDialogForGpi(DialogResult result)
	    {
            this.DialogResult = result;
            this.Close();
	    }

        /// <summary>
        /// Handles the value changed event of the GpiData.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void GpiData_ValueChanged(object sender, EventArgs e)
        {
            this.HandleGpiValueChanged();
        }

        /// <summary>
        /// Called when the GPI value changed.
        /// </summary>
        private void HandleGpiValueChanged()
        {
            // In demo mode the timed close in OnShown is used instead.
            if (OmManager.Instance.IsDemoMode)
            {
                return;
            }

            if (this.auxControl != null)
            {      
                // A matching reading closes the dialog with Cancel, while the demo close reports
                // OK.
                this.auxControl.CallFunctionOnGpiReading(
                    () => this.CloseDialogForGpi(DialogResult.Cancel),
                    (byte)OmManager.Instance.GpiValue);
            }
        }

        /// <summary>
        /// Calculates the image size and label position.
        /// </summary>
        private void CalculateImageSizeAndLabelPosition()
        {
            // The image is rescaled only when it is larger than the box and the box is under 400
            // px. The longer side becomes min(image side, max(400, half the client side)), and the
            // other side keeps the aspect ratio. Example: an 800x400 image in a 600 px wide client
            // becomes 400x200.
            int picture_width = this.pictureBox1.Width;
            int picture_height = this.pictureBox1.Height;

            // scale image 
            if (this.pictureBox1.Image.Width > this.pictureBox1.Width &&
               this.pictureBox1.Width < 400)
            {
                if (this.pictureBox1.Image.Width > this.pictureBox1.Image.Height)
                {
                    picture_width = Math.Min(this.pictureBox1.Image.Width, Math.Max(400, this.ClientSize.Width / 2));
                    picture_height = (int)(picture_width * (this.pictureBox1.Image.Height / (double)this.pictureBox1.Image.Width));
                }
                else
                {
                    picture_height = Math.Min(this.pictureBox1.Image.Height, Math.Max(400, this.ClientSize.Height / 2));
                    picture_width = (int)(picture_height * (this.pictureBox1.Image.Width / (double)this.pictureBox1.Image.Height));
                }
            }
            else if (this.pictureBox1.Image.Height > this.pictureBox1.Height
                && this.pictureBox1.Height < 400)
            {
                if (this.pictureBox1.Image.Height > this.pictureBox1.Image.Width)
                {
                    picture_height = Math.Min(this.pictureBox1.Image.Height, Math.Max(400, this.ClientSize.Height / 2));
                    picture_width = (int)(picture_height * (this.pictureBox1.Image.Width / (double)this.pictureBox1.Image.Height));
                }
                else
                {
                    picture_width = Math.Min(this.pictureBox1.Image.Width, Math.Max(400, this.ClientSize.Width / 2));
                    picture_height = (int)(picture_width * (this.pictureBox1.Image.Height / (double)this.pictureBox1.Image.Width));
                }
            }

            if (picture_width != this.pictureBox1.Width 
                || picture_height != this.pictureBox1.Height)
            {
                int width_delta = picture_width - this.pictureBox1.Width;
                this.pictureBox1.Size = new Size(picture_width, picture_height);
                // The label sits 16 px right of the picture. The dialog height is the taller of
                // label and picture, plus the button, plus 32 px.
                this.label1.Left = this.pictureBox1.Right + 16;
                this.label1.Height = Math.Max(this.label1.Height, this.pictureBox1.Height);
                int dlg_height = Math.Max(this.label1.Height, picture_height) + this.buttonOK.Height + 32;
                this.ClientSize = new Size(this.ClientSize.Width + width_delta, dlg_height);  
            }
            // Font sizing runs after the resize so that it measures against the new client size.
            this.CalculateLabelFontSize();

            // reposition OK button after resize
            this.buttonOK.Top = this.ClientSize.Height - this.buttonOK.Height - 8;

            // The OK button is placed 8 px above the bottom edge and centred, after every resize.
            this.buttonOK.Left = (this.ClientSize.Width / 2) - (this.buttonOK.Width / 2);
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if disposing; false, otherwise. </param>
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    if (this.components != null)
			    {
				    this.components.Dispose();
			    }

			    if (this.customImage != null)
			    {
				    try
				    {
					    this.customImage.Dispose();
				    }
				    finally
				    {
					    // Clearing the field keeps a second Dispose call from disposing the image
					    // again.
					    this.customImage = null;
				    }
			    }

			    OmManager.Instance.GpiValueChanged -= new EventHandler(this.GpiData_ValueChanged);
			    this.auxControl = null;
		    }

		    base.Dispose(disposing);
	    }

	}
}
