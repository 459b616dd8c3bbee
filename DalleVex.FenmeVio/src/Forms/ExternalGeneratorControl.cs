#region using

using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;

#endregion

// Namespace

namespace DalleVex.FenmeVio.Forms
{
	/// <summary>
	/// Control to support generator settings for measurements that will only work with internal generation.
	/// </summary>
	public class ExternalGeneratorControl : UserControl
	{
		#region Class Methods

		/// <summary>
		/// Default constructor initializes the Windows Form Designer generated form, among other things.
		/// </summary>
		public ExternalGeneratorControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Controls appropriate display with regard to connection to external equipment.
		/// </summary>
		/// <param name="notValidForExternalOutput">True to display the "invalid" message.  False to display the "valid"
		/// message.</param>
		/// <param name="measurementType">Name of the measurement for which the generator is being configured.</param>
		/// <param name="externalMessage">Message to display; when empty, the measurement's own description is used.</param>
		public void Connect(bool notValidForExternalOutput, MeasurementType measurementType, string externalMessage = null)
		{
			// Exactly one of the label and the text box is visible after this call, since both
			// fill the same area.
			if(notValidForExternalOutput)
			{
				labelNotValidForExternal.Visible = true;
				textBoxExternalWaveformDesc.Visible = false;
			}
			else
			{
				// display generated waveform description
				labelNotValidForExternal.Visible = false;

				// The text box docks to fill the whole control, taking the space the hidden label
				// used.
				textBoxExternalWaveformDesc.Dock = DockStyle.Fill;
				textBoxExternalWaveformDesc.Visible = true;

				var text = externalMessage;
				// A null or empty message falls back to the resource string for the measurement
				// type with the "_Track" modifier. If that is also empty, the text box keeps the
				// text it already showed.
				if(string.IsNullOrEmpty(externalMessage))
				{
					text = ResourceService.GetStringWithModifier(measurementType, "_Track");
				}

				// update the message only if a value exists for the measurement
				if(string.IsNullOrEmpty(text) == false)
				{
					textBoxExternalWaveformDesc.Text = text;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Designer

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxExternalWaveformDesc = new System.Windows.Forms.TextBox();
			this.labelNotValidForExternal = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxExternalWaveformDesc
			// 
			this.textBoxExternalWaveformDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxExternalWaveformDesc.Location = new System.Drawing.Point(0, 0);
			this.textBoxExternalWaveformDesc.Multiline = true;
			this.textBoxExternalWaveformDesc.Name = "textBoxExternalWaveformDesc";
			this.textBoxExternalWaveformDesc.ReadOnly = true;
			this.textBoxExternalWaveformDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxExternalWaveformDesc.Size = new System.Drawing.Size(307, 129);
			this.textBoxExternalWaveformDesc.TabIndex = 2;
			this.textBoxExternalWaveformDesc.Visible = false;
			// 
			// labelNotValidForExternal
			// 
			this.labelNotValidForExternal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNotValidForExternal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNotValidForExternal.Location = new System.Drawing.Point(0, 0);
			this.labelNotValidForExternal.Name = "labelNotValidForExternal";
			this.labelNotValidForExternal.Size = new System.Drawing.Size(307, 129);
			this.labelNotValidForExternal.TabIndex = 0;
			this.labelNotValidForExternal.Text = "This measurement cannot be performed with an external signal source.";
			// 
			// ExternalGeneratorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelNotValidForExternal);
			this.Controls.Add(this.textBoxExternalWaveformDesc);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Name = "ExternalGeneratorControl";
			this.Size = new System.Drawing.Size(307, 129);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		// Instance Fields

		protected System.Windows.Forms.TextBox textBoxExternalWaveformDesc;
		private Label labelNotValidForExternal;
		private IContainer components;
	}
}
