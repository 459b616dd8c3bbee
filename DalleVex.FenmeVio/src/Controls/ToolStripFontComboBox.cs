/*
 * A tool strip combo box that lists the available font families, each drawn in its own typeface at
 * size 9 through owner drawing. SelectedFontName reads and writes the selection by family name,
 * and an unmatched name falls back to the first item. Each item owns a Font, and the combo
 * disposes all of them when it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Common = DalleVex.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class ToolStripFontComboBox : System.Windows.Forms.ToolStripComboBox
	{
		public ToolStripFontComboBox()
		{
			foreach (FontFamily fontFamily in Common.Controls.Utility.AvailableFonts)
			{
				this.Items.Add(new FontItem(fontFamily.Name, 9, FontStyle.Regular));
			}

			this.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			this.ComboBox.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedFontName
		{ 
			get
			{
				FontItem item = this.ComboBox.SelectedItem as FontItem;
				if (item == null)
					return string.Empty;
				return item.Name;
			}
			set
			{
				this.ComboBox.SelectedItem = this.FindFontItem(value);
			}
		}

		/// <summary>
		/// Case-sensitive linear search; an unknown name returns the first item.
		/// </summary>
		private FontItem FindFontItem(string name)
		{
			foreach (FontItem item in this.Items)
			{
				if (item.Name == name)
					return item;
			}
			return this.Items[0] as FontItem;
		}

		private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Skips index -1 and indices past the list, for which there is no item to draw.
			if (e.Index == -1 || e.Index >= this.Items.Count)
				return;

			e.DrawBackground();

			if ((e.State & DrawItemState.Focus) != 0)
				e.DrawFocusRectangle();

			FontItem item = this.Items[e.Index] as FontItem;

			TextRenderer.DrawText(e.Graphics, item.ToString(), item.Font, e.Bounds, e.ForeColor, e.BackColor);
		}

		/// <summary>
		/// Each FontItem owns a Font, so each one is disposed before the list is cleared and no
		/// item is left holding a disposed font.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Dispose of all the fonts we put in the list
			foreach (object o in this.Items)
			{
				FontItem fi = o as FontItem;
				if (fi != null)
					fi.Dispose();
			}
			this.Items.Clear();
			base.Dispose(disposing);
		}
	}

	internal class FontItem : IDisposable
	{
		private Font _font;
		public FontItem(string name, float size, FontStyle style)
		{
			_font = new Font(String.Intern(name), size, style);
		}

		public override string ToString()
		{
			return _font.Name;
		}

		/// <summary>
		/// Setting the font to null makes a second Dispose call do nothing.
		/// </summary>
		public void Dispose()
		{
			if (_font != null)
			{
				_font.Dispose();
				_font = null;
			}
		}

		public Font Font { get { return _font; } }
		public string Name { get { return _font.Name; } }

	}
}
