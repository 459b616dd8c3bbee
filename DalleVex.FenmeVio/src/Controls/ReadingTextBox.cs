namespace DalleVex.FenmeVio.Controls
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using DalleVex.Common.Controls;
	using DalleVex.API;

	/// <summary>Provides a ReadingTextBox used to display data used in the calculations in FenmeVio</summary>
	public class ReadingTextBox : System.Windows.Forms.TextBox
	{
		private bool _showDisabled = false;
		private IReadOnlySetting _setting;

		#region Event Handlers

		/// <summary>executes when the control is created</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			this.ForeColor = Utility.ReadingForeColor;
			this.BackColor = Utility.ReadingBackColor;
			// Set on creation, so setting ReadOnly earlier in the designer has no effect.
			this.ReadOnly = true;
		}
		#endregion

		/// <summary>
		/// Changes the color of the text when disabled 
		/// </summary>
		public bool ShowDisabled
		{
			get { return _showDisabled; }
			set
			{
				_showDisabled = value;
				// When shown disabled the normal window colours are used in place of the reading
				// colours, and the box is disabled.
				this.ForeColor = _showDisabled ? SystemColors.WindowText : Utility.ReadingForeColor;
				this.BackColor = _showDisabled ? SystemColors.Window : Utility.ReadingBackColor;
				this.Enabled = !value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets IReadOnlySetting as a data source for the ReadingTextbox.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IReadOnlySetting Setting
		{
			get { return _setting; }
			set
			{
				// Old bindings are cleared only when a setting was already attached; assigning
				// null unbinds the box.
				if (_setting != null)
				{
					EventBindings.Clear(this);
					this.DataBindings.Clear();
				}

				_setting = value;

				if (_setting != null)
				{
					// The box shows the setting's Text property through standard data binding.
					this.DataBindings.Add("Text", _setting, "Text");
				}
			}
		}
	}
}
