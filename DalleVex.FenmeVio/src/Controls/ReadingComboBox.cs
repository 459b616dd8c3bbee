namespace DalleVex.FenmeVio.Controls
{
	using System.Windows.Forms;
	using DalleVex.Common.Controls;

	/// <summary>A combo box that looks like a ReadingTextBox</summary>
	public class ReadingComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>executes when the control is created</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			this.ForeColor = Utility.ReadingForeColor;
			this.BackColor = Utility.ReadingBackColor;
			// DropDownList blocks typing, so the box stays read-only like ReadingTextBox.
			this.DropDownStyle = ComboBoxStyle.DropDownList ;
		}
	}
}
