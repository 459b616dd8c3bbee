/*
 * Wraps a stored GraphFontKind record and keeps a System.Drawing.Font built from the record's
 * name, size and style flags. Each property reads or writes one record field through
 * InvokeServices.DoInvoke. When the record raises FontChanged, the drawing font is rebuilt from
 * the current values and this object raises its own FontChanged. Dispose releases the drawing font
 * and detaches from the record.
 */
using System;
using System.Drawing;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
	public class GraphFont : MarshalByRefObject, IGraphFont, IDisposable
	{
		private bool disposed = false;
		private GraphFontKind fontRecord = null;
		private Font font;

		public GraphFont(GraphFontKind fontRecord)
		{
			// The record must be stored before the next line runs, because Style reads its flags
			// through fontRecord.
			this.fontRecord = fontRecord;
			font = new Font(fontRecord.FontName.Value, fontRecord.Size.Value, Style);
			fontRecord.FontChanged += FontRecord_Changed;
		}

		public event EventHandler FontChanged;

		private void FontRecord_Changed(object sender, EventArgs e)
		{
			// The old Font is disposed before the replacement is assigned, so a caller that kept
			// an earlier DrawingFont reference now holds a disposed object.
			font.Dispose();
			font = new Font(FontName, Size, Style);
			if (FontChanged != null)
			{
				FontChanged(this, EventArgs.Empty);
			}
		}

		public void ChangeFont(Font f, Color c)
		{
			// All seven assignments run inside one MultipleChangeWrapper scope, which is disposed
			// when the block ends.
			using (OmManager.Instance.MultipleChangeWrapper)
			{
				Color = c;
				Bold = f.Bold;
				Italic = f.Italic;
				FontName = f.Name;
				// Size is stored in whole points. Math.Round uses round-half-to-even here, so
				// 10.5pt becomes 10 and 11.5pt becomes 12.
				Size = (int) Math.Round(f.SizeInPoints, 0);
				Strikeout = f.Strikeout;
				Underline = f.Underline;
			}
		}

		public Font DrawingFont
		{
			get { return font; }
		}

		public bool Bold
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.Bold.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.Bold.Value = value); }
		}

		public bool Italic
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.Italic.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.Italic.Value = value); }
		}

		public bool Underline
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.Underline.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.Underline.Value = value); }
		}

		public bool Strikeout
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.Strikeout.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.Strikeout.Value = value); }
		}

		public Color Color
		{
			get { return InvokeServices.DoInvoke(() => Color.FromArgb(fontRecord.Color.Value)); }
			set { InvokeServices.DoInvoke(() => fontRecord.Color.Value = value.ToArgb()); }
		}

		public String FontName
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.FontName.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.FontName.Value = value); }
		}

		public int Size
		{
			get { return InvokeServices.DoInvoke(() => fontRecord.Size.Value); }
			set { InvokeServices.DoInvoke(() => fontRecord.Size.Value = value); }
		}

		public FontStyle Style
		{
			get
			{
				// Each true flag adds its bit to Regular. For example, Bold and Underline both
				// true give Bold | Underline.
				FontStyle style = FontStyle.Regular;
				if (Bold)
				{
					style |= FontStyle.Bold;
				}
				if (Italic)
				{
					style |= FontStyle.Italic;
				}
				if (Underline)
				{
					style |= FontStyle.Underline;
				}
				if (Strikeout)
				{
					style |= FontStyle.Strikeout;
				}
				return style;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Both the Dispose() path and the finalizer path do the same work. Any later call
			// finds disposed set and does nothing.
			if (!disposed)
			{
				if (font != null)
				{
					font.Dispose();
					font = null;
				}
				if (fontRecord != null)
				{
					fontRecord.FontChanged -= FontRecord_Changed;
					fontRecord = null;
				}
			}
			disposed = true;
		}

		~GraphFont()
		{
			Dispose(false);
		}
	}
}
