/*
 * Asks for a report name and disables OK while the box is empty, or while the name with the Word
 * extension already exists as a report in the blob store; in that case an error icon shows beside
 * OK.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Reports
{
	public partial class ReportNameDialog : Form
	{
		public ReportNameDialog()
		{
			InitializeComponent();
			errorProviderExists.SetIconAlignment(buttonOk, ErrorIconAlignment.MiddleLeft);
			buttonOk.Enabled = textBoxName.Text.Length > 0;
			// With a temp path of 50 characters and a 5-character extension, MaxLength is 259 - 56
			// = 203.
			textBoxName.MaxLength = 259 - (Report.TempReportsPath.Length + WordExport.FileExtension.Length + 1);
		}

		void textBoxName_TextChanged(object sender, EventArgs e)
		{
			string name = BlobStore.Instance.CheckIfNameExists(BlobType.Report, LayoutName) ? Resources.FileNameExists : string.Empty;
			errorProviderExists.SetError(buttonOk, name);
			buttonOk.Enabled = string.IsNullOrEmpty(name) && textBoxName.Text.Length > 0;
		}

		public string LayoutName
		{
			get
			{
				string name = textBoxName.Text;
				// The extension is added unless it appears anywhere in the text.
				if (!name.Contains(WordExport.FileExtension))
					name += WordExport.FileExtension;

				return name;
			}
		}
	}
}
