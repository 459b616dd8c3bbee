/*
 * Shows two rows of up to 24 values each as four-digit hex strings in a spread grid, under a
 * header label and with editable row-header captions. LoadRows sizes the columns, formats both
 * arrays and writes them in one step. It marks every row B cell whose text differs from the
 * matching row A cell. The preferred-size properties let a host size the panel from the grid.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace DalleVex.FenmeVio.Controls
{
	/// <summary>
	/// This control displays the value of all 16 bit filter coefficients
	/// </summary>
	internal partial class HexGridPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Column count of the grid; the designer sizes the sheet with it, and each input array
		/// must hold at most this many values.
		/// </summary>
		private const int NumValues = 24;

		#region Construction

		public HexGridPanel()
		{
			InitializeComponent();
			// Replaces the designer's Never policy; PreferedHeight adds the scroll bar's height to
			// make room for it.
			apSpreadHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
		}

		#endregion
		
		#region Maintain spreadsheets
		
		public string Label
		{
			get
			{
				return this.labelHeader.Text;
			}
			set
			{
				this.labelHeader.Text = value;
			}
		}

		public string RowALabel
		{
			get
			{
				return this.apSpreadHex_Sheet1.Rows[0].Label;
			}
			set
			{
				this.apSpreadHex_Sheet1.Rows[0].Label = value;
			}
		}

		public string RowBLabel
		{
			get
			{
				return this.apSpreadHex_Sheet1.Rows[1].Label;
			}
			set
			{
				this.apSpreadHex_Sheet1.Rows[1].Label = value;
			}
		}
		
		public void LoadRows(int[] rowAValues, int[] rowBValues)
		{
			// set column width
			using (Graphics g = Graphics.FromHwnd(this.Handle))
			{
				// Cell width comes from the rendered width of four characters, the length of one
				// X4 string, plus a 15 percent margin.
				SizeF size = g.MeasureString("XXXX", apSpreadHex.Font);
				size.Width *= 1.15f;
				DalleVex.FenmeVio.Forms.FarpointCells.SetGridColumnWidth(apSpreadHex_Sheet1, size.Width, true, true);
			}
			
			// load
			string[,] val = new string[2, NumValues];
			if (rowAValues != null)
			{
				for (int i = 0; i < rowAValues.Length; i++)
				{
					// The arithmetic shift keeps the top bits: 0x18000 gives 3, shown as 0003;
					// -32768 gives -1, shown as FFFF.
					short sval = (short)(rowAValues[i] >> 15);
					val[0, i] = sval.ToString("X4");
				}
			}
			// Row B colors are reset first, so highlighting from an earlier load does not persist.
			for (int i = 0; i < apSpreadHex_Sheet1.ColumnCount; i++)
			{
				this.apSpreadHex_Sheet1.Cells[1, i].BackColor = DalleVex.Common.Controls.Utility.ReadingBackColor;
				this.apSpreadHex_Sheet1.Cells[1, i].ForeColor = DalleVex.Common.Controls.Utility.ReadingForeColor;
			}
			if (rowBValues != null)
			{
				for (int i = 0; i < rowBValues.Length; i++)
				{
					short sval = (short)(rowBValues[i] >> 15);
					val[1, i] = sval.ToString("X4");
					// With rowAValues null, or shorter than rowBValues, the row A entry is null,
					// so the cell is always marked.
					if (val[0, i] != val[1, i])
					{
						apSpreadHex_Sheet1.Cells[1, i].BackColor = System.Drawing.Color.DarkRed;
						apSpreadHex_Sheet1.Cells[1, i].ForeColor = System.Drawing.Color.White;
					}
				}

			}
			// Writes both rows in one call, starting at the top-left cell.
			apSpreadHex_Sheet1.SetArray(0, 0, val);
		}

		internal int PreferedWidth
		{
			get { return apSpreadHex.PreferredSize.Width; }
		}

		public int PreferedHeight
		{
			get { return apSpreadHex.PreferredSize.Height + SystemInformation.HorizontalScrollBarHeight; }
		}

		#endregion Maintain spreadsheets


	}
}
