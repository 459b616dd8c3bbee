// Stand-in for FarPoint Spread: cell types (how a cell formats, paints and edits its value) and header renderers.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    /// <summary>Paints a cell.</summary>
    public interface IRenderer
    {
        void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor);
        Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor);
    }

    /// <summary>The text box a cell edits in.</summary>
    public class SuperEditBase : TextBox { }
}

namespace FarPoint.Win
{
    /// <summary>The drop-down editor of a combo box cell.</summary>
    public class FpCombo : ComboBox
    {
        public bool Editable
        {
            get { return this.DropDownStyle != ComboBoxStyle.DropDownList; }
            set { this.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public bool AcceptsReturn { get; set; }
        public int ListWidth { get { return this.DropDownWidth; } set { this.DropDownWidth = Math.Max(1, value); } }
        /// <summary>The list of the drop-down.</summary>
        public ObjectCollection List => this.Items;
    }
}

namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType { }

    /// <summary>A cell type: formats a value to text, parses it back, paints it and gives the control that edits it.</summary>
    public class BaseCellType : ICellType, IRenderer, IDisposable
    {
        Control editor;

        /// <summary>The image painted under the cell's text, or null.</summary>
        public Picture BackgroundImage { get; set; }

        public virtual string Format(object obj) => obj == null ? string.Empty : Convert.ToString(obj, CultureInfo.CurrentCulture);

        public virtual object Parse(string text) => text;

        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (var back = new SolidBrush(appearance.BackColor))
                g.FillRectangle(back, r);
            this.BackgroundImage?.Paint(g, r);
            DrawText(g, r, appearance, this.Format(value), false);
        }

        internal static void DrawText(Graphics g, Rectangle r, Appearance appearance, string text, bool wordWrap)
        {
            if (string.IsNullOrEmpty(text)) return;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | (wordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            switch (appearance.HorizontalAlignment)
            {
                case CellHorizontalAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case CellHorizontalAlignment.Right: flags |= TextFormatFlags.Right; break;
            }
            switch (appearance.VerticalAlignment)
            {
                case CellVerticalAlignment.Top: flags |= TextFormatFlags.Top; break;
                case CellVerticalAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
                default: flags |= TextFormatFlags.VerticalCenter; break;
            }
            TextRenderer.DrawText(g, text, appearance.Font, r, appearance.ForeColor, flags);
        }

        public virtual Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
        {
            Size text = TextRenderer.MeasureText(g, this.Format(value), appearance.Font);
            return new Size(text.Width + 4, Math.Max(text.Height + 2, size.Height));
        }

        /// <summary>The control that edits a cell of this type.</summary>
        public virtual Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            this.editor = this.CreateEditor();
            this.editor.Font = appearance.Font;
            return this.editor;
        }

        internal virtual Control CreateEditor() => new SuperEditBase();

        public virtual void InitializeEditorControl(Control control, Appearance appearance, float zoomFactor)
        {
            control.BackColor = appearance.BackColor;
            control.ForeColor = appearance.ForeColor;
        }

        public virtual object GetEditorValue() => this.editor == null ? null : this.Parse(this.editor.Text);

        public virtual void SetEditorValue(object value)
        {
            if (this.editor != null) this.editor.Text = this.Format(value);
        }

        internal Control Editor => this.editor;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.editor?.Dispose();
                this.editor = null;
            }
        }
    }

    public class EditBaseCellType : BaseCellType
    {
        public bool ReadOnly { get; set; }

        public override void InitializeEditorControl(Control control, Appearance appearance, float zoomFactor)
        {
            base.InitializeEditorControl(control, appearance, zoomFactor);
            if (control is TextBoxBase box) box.ReadOnly = this.ReadOnly;
        }
    }

    public class GeneralCellType : EditBaseCellType
    {
        internal static readonly GeneralCellType Shared = new GeneralCellType();

        /// <summary>Numbers are taken as numbers where the text reads as one.</summary>
        public override object Parse(string text) => double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d) ? (object)d : text;
    }

    public class TextCellType : EditBaseCellType
    {
        public bool WordWrap { get; set; }
        public bool Multiline { get; set; }
        public StringTrimming StringTrim { get; set; } = StringTrimming.None;

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (var back = new SolidBrush(appearance.BackColor))
                g.FillRectangle(back, r);
            this.BackgroundImage?.Paint(g, r);
            // StringTrim and Multiline are ignored in this stub, which always ends text that does
            // not fit with an ellipsis and draws it on one line unless WordWrap is set. In Spread,
            // StringTrim chooses how text that does not fit is trimmed.
            DrawText(g, r, appearance, this.Format(value), this.WordWrap);
        }
    }

    public class NumberCellType : EditBaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public double MinimumValue { get; set; } = -99999999;
        public double MaximumValue { get; set; } = 99999999;
        public bool SpinButton { get; set; }

        public override string Format(object obj)
        {
            if (obj == null) return string.Empty;
            try { return Convert.ToDouble(obj, CultureInfo.CurrentCulture).ToString("F" + this.DecimalPlaces, CultureInfo.CurrentCulture); }
            catch (FormatException) { return obj.ToString(); }
        }

        /// <summary>The number in the text, held inside the minimum and maximum; null where the text is no number.</summary>
        public override object Parse(string text)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) return null;
            return Math.Max(this.MinimumValue, Math.Min(this.MaximumValue, Math.Round(d, this.DecimalPlaces)));
        }
    }

    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public bool Editable { get; set; }
        public ButtonAlign ButtonAlign { get; set; } = ButtonAlign.Right;

        internal override Control CreateEditor()
        {
            var combo = new FpCombo { Editable = this.Editable };
            combo.Items.AddRange(this.Items.Cast<object>().ToArray());
            return combo;
        }

        public override object GetEditorValue() => this.Editor is FpCombo c ? (c.SelectedIndex >= 0 ? c.SelectedItem : (this.Editable ? c.Text : null)) : null;

        public override void SetEditorValue(object value)
        {
            if (this.Editor is FpCombo c)
            {
                c.SelectedIndex = value == null ? -1 : Array.IndexOf(this.Items, this.Format(value));
                if (c.SelectedIndex < 0 && this.Editable) c.Text = this.Format(value);
            }
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            base.PaintCell(g, new Rectangle(r.X, r.Y, Math.Max(0, r.Width - 16), r.Height), appearance, value, isSelected, isLocked, zoomFactor);
            var button = new Rectangle(this.ButtonAlign == ButtonAlign.Right ? r.Right - 16 : r.Left, r.Top, 16, r.Height);
            ControlPaint.DrawComboButton(g, button, isLocked ? ButtonState.Inactive : ButtonState.Normal);
        }
    }

    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; }
        public Color ButtonColor2 { get; set; } = SystemColors.Control;
        public ButtonTextAlign TextAlign { get; set; } = ButtonTextAlign.Center;

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (var back = new SolidBrush(this.ButtonColor2))
                g.FillRectangle(back, r);
            ControlPaint.DrawBorder3D(g, r, Border3DStyle.Raised);
            var a = new Appearance { BackColor = this.ButtonColor2, ForeColor = appearance.ForeColor, Font = appearance.Font, VerticalAlignment = CellVerticalAlignment.Center,
                HorizontalAlignment = this.TextAlign == ButtonTextAlign.Left ? CellHorizontalAlignment.Left : this.TextAlign == ButtonTextAlign.Right ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Center };
            DrawText(g, r, a, this.Text ?? this.Format(value), false);
        }

        /// <summary>The size of the text the button paints: its Text, else the value.</summary>
        public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor) =>
            base.GetPreferredSize(g, size, appearance, this.Text ?? value, zoomFactor);
    }

    public class CheckBoxCellType : BaseCellType
    {
        public override object Parse(string text) => bool.TryParse(text, out bool b) && b;

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            using (var back = new SolidBrush(appearance.BackColor))
                g.FillRectangle(back, r);
            bool on = value is bool b ? b : value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            ControlPaint.DrawCheckBox(g, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, on ? ButtonState.Checked : ButtonState.Normal);
        }
    }

    /// <summary>Paints header cells: a raised face with the text.</summary>
    public class HeaderRenderer : IRenderer
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public double TextRotationAngle { get; set; }
        public bool WordWrap { get; set; } = true;

        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            Color back = this.BackColor.IsEmpty ? appearance.BackColor : this.BackColor;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, r);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var a = new Appearance { BackColor = back, ForeColor = this.ForeColor.IsEmpty ? appearance.ForeColor : this.ForeColor, Font = appearance.Font,
                HorizontalAlignment = appearance.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Center : appearance.HorizontalAlignment, VerticalAlignment = appearance.VerticalAlignment };
            string text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            if (this.TextRotationAngle == 0)
            {
                BaseCellType.DrawText(g, r, a, text, this.WordWrap);
                return;
            }
            var state = g.Save();
            g.TranslateTransform(r.X + r.Width / 2f, r.Y + r.Height / 2f);
            g.RotateTransform(-(float)this.TextRotationAngle);
            using (var fore = new SolidBrush(a.ForeColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, a.Font, fore, PointF.Empty, format);
            g.Restore(state);
        }

        public virtual Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
        {
            Size text = TextRenderer.MeasureText(g, value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture), appearance.Font);
            return new Size(text.Width + 6, Math.Max(text.Height + 4, size.Height));
        }
    }

    public class ColumnHeaderRenderer : HeaderRenderer { }

    public class RowHeaderRenderer : HeaderRenderer { }

    public class CornerRenderer : HeaderRenderer { }
}
