/*
 * Presents one graph annotation's statebase kind as an editable model: its text, position and size
 * are exposed as setting objects, and its font, font color and fill color as .NET drawing values.
 * A cached Font is built from five font statevars and rebuilt whenever any of them changes. Color
 * changes are passed on as this model's own events. Writes either batch several statevars into one
 * CommitMultipleChanges call or assign a single statevar inside InvokeServices.DoInvoke. Dispose
 * releases the settings and the font and detaches every handler added in the constructor.
 */
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
    public class AnnotationModel : IDisposable
    {
        public AnnotationKind Kind { get; private set; }
        public StringSetting Text { get; private set; }
        public DoubleSetting XPosition { get; private set; }
        public DoubleSetting YPosition { get; private set; }
        public IntSetting Width { get; private set; }
        public IntSetting Height { get; private set; }
        /// <summary>
        /// Only the two position settings receive these references; Width and Height are built
        /// without them.
        /// </summary>
        private ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> _unitRefs;
        private Font _font;

        internal AnnotationModel(AnnotationKind kind, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitRefs)
        {
            Kind = kind;
            _unitRefs = unitRefs;
            Text = new StringSetting(Kind.Text);
            XPosition = new DoubleSetting(Kind.XPosition, _unitRefs);
            YPosition = new DoubleSetting(Kind.YPosition, _unitRefs);
            Width = new IntSetting(kind.Width);
            Height = new IntSetting(kind.Height);

            // Style reads Bold, Italic and Underline from Kind, so Kind must already be assigned
            // before the first font is built here.
            _font = new Font(Kind.FontName.Value, (float)Kind.FontSize.Value, Style);

            // The five font statevars share one handler, and the two colors each have their own.
            // Dispose removes each of these subscriptions, because a handler left attached keeps
            // this model reachable from Kind.
            Kind.FontName.ValueChanged += OnFontChanged;
            Kind.FontSize.ValueChanged += OnFontChanged;
            Kind.Bold.ValueChanged += OnFontChanged;
            Kind.Italic.ValueChanged += OnFontChanged;
            Kind.Underline.ValueChanged += OnFontChanged;
            Kind.FontColor.ValueChanged += OnFontColorChanged;
            Kind.FillColor.ValueChanged += OnFillColorChanged;
        }

        public event EventHandler FillColorChanged;
        /// <summary>
        /// Listeners receive this model as the sender and empty args, not the statevar that
        /// changed.
        /// </summary>
        private void OnFillColorChanged(object sender, EventArgs e)
        {
            if (FillColorChanged != null)
                FillColorChanged(this, EventArgs.Empty);
        }

        public event EventHandler FontColorChanged;
        private void OnFontColorChanged(object sender, EventArgs e)
        {
            if (FontColorChanged != null)
                FontColorChanged(this, EventArgs.Empty);
        }

        public event EventHandler FontChanged;
        private void OnFontChanged(object sender, EventArgs e)
        {
            // The previous Font is disposed before it is replaced, so a Font taken from the getter
            // earlier should be read again after FontChanged.
            _font.Dispose();
            _font = new Font(Kind.FontName.Value, (float)Kind.FontSize.Value, Style);
            if (FontChanged != null)
                FontChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The setter never assigns _font itself. It commits the font's values to Kind, and the
        /// font is rebuilt only when the ValueChanged handlers run.
        /// </summary>
        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                // A null value commits the current font's own values again.
                Font font = value ?? _font;
                // Name, size and the three style flags go to their statevars in one commit;
                // Strikeout has no statevar and is dropped.
                List<StatebaseChange> changes = new List<StatebaseChange>()
                {
                    new ScalarChange(Kind.FontName, font.Name),
                    new ScalarChange(Kind.FontSize, font.Size),
                    new ScalarChange(Kind.Bold, font.Bold),
                    new ScalarChange(Kind.Italic, font.Italic),
                    new ScalarChange(Kind.Underline, font.Underline)
                };

                OmManager.Instance.CommitMultipleChanges(changes);
            }
        }

        public Color FontColor
        {
            get
            {
                return InvokeServices.DoInvoke<Color>(delegate
                {
                    // The color is stored as an ARGB int. For example, opaque red is stored as
                    // -65536 and read back as A=255, R=255, G=0, B=0. Compare colors through
                    // ToArgb, since a Color built by FromArgb is not equal to the named Color.Red.
                    return Color.FromArgb(Kind.FontColor.Value);
                });
            }
            set
            {
                InvokeServices.DoInvoke<int>(delegate
                {
                    // The returned int exists only to fit the delegate type of DoInvoke<int>.
                    return Kind.FontColor.Value = value.ToArgb();
                });
            }
        }

        public Color FillColor
        {
            get
            {
                return InvokeServices.DoInvoke<Color>(delegate
                {
                    return Color.FromArgb(Kind.FillColor.Value);
                });
            }
            set
            {
                InvokeServices.DoInvoke<int>(delegate
                {
                    return Kind.FillColor.Value = value.ToArgb();
                });
            }
        }

        public FontStyle Style
        {
            get
            {
                return InvokeServices.DoInvoke<FontStyle>(delegate
                {
                    // Regular is zero, so the flags simply combine. For example, Bold and
                    // Underline true with Italic false gives Bold|Underline.
                    FontStyle style = FontStyle.Regular;

                    if (Kind.Bold.Value)
                        style |= FontStyle.Bold;

                    if (Kind.Italic.Value)
                        style |= FontStyle.Italic;

                    if (Kind.Underline.Value)
                        style |= FontStyle.Underline;

                    return style;
                });
            }
            set
            {
                // Each flag is set from a bit test of value. For example, Bold|Strikeout commits
                // Bold true, Italic false and Underline false.
                InvokeServices.DoInvoke(delegate
                {
                    // The three flags are committed together, unlike SetBold, SetItalic and
                    // SetUnderline, which each assign a single statevar.
                    List<StatebaseChange> changes = new List<StatebaseChange>();
                    changes.Add(new ScalarChange(Kind.Bold, (value & FontStyle.Bold) != 0));
                    changes.Add(new ScalarChange(Kind.Italic, (value & FontStyle.Italic) != 0));
                    changes.Add(new ScalarChange(Kind.Underline, (value & FontStyle.Underline) != 0));

                    OmManager.Instance.CommitMultipleChanges(changes);
                });
            }
        }

        /// <summary>
        /// The settings and the font are released first. The handlers are detached while Kind is
        /// still set, and Kind is cleared last, because the removals need it.
        /// </summary>
        public void Dispose()
        {
            Text.Dispose();
            Text = null;
            XPosition.Dispose();
            XPosition = null;
            YPosition.Dispose();
            YPosition = null;
            Width.Dispose();
            Width = null;
            Height.Dispose();
            Height = null;
            _font.Dispose();
            _font = null;

            Kind.FontName.ValueChanged -= OnFontChanged;
            Kind.FontSize.ValueChanged -= OnFontChanged;
            Kind.Bold.ValueChanged -= OnFontChanged;
            Kind.Italic.ValueChanged -= OnFontChanged;
            Kind.Underline.ValueChanged -= OnFontChanged;
            Kind.FontColor.ValueChanged -= OnFontColorChanged;
            Kind.FillColor.ValueChanged -= OnFillColorChanged;

            Kind = null;
            _unitRefs = null;
        }

        /// <summary>
        /// Both coordinates are committed in one call rather than as two separate assignments.
        /// </summary>
        public void SetLocation(double xpos, double ypos)
        {
            List<StatebaseChange> changes = new List<StatebaseChange>()
            {
                new ScalarChange(Kind.XPosition, xpos),
                new ScalarChange(Kind.YPosition, ypos)
            };

            OmManager.Instance.CommitMultipleChanges(changes.ToArray());
        }

        public void SetSize(int width, int height)
        {
            List<StatebaseChange> changes = new List<StatebaseChange>()
            {
                new ScalarChange(Kind.Width, width),
                new ScalarChange(Kind.Height, height)
            };

            OmManager.Instance.CommitMultipleChanges(changes);
        }

        /// <summary>
        /// Each of these single-value setters assigns one statevar, which triggers OnFontChanged
        /// and rebuilds the cached font.
        /// </summary>
        public void SetBold(bool bold)
        {
            InvokeServices.DoInvoke<bool>(delegate
            {
                return Kind.Bold.Value = bold;
            });
        }

        public void SetItalic(bool italic)
        {
            InvokeServices.DoInvoke<bool>(delegate
            {
                return Kind.Italic.Value = italic;
            });
        }

        public void SetUnderline(bool underline)
        {
            InvokeServices.DoInvoke<bool>(delegate
            {
                return Kind.Underline.Value = underline;
            });
        }

        /// <summary>
        /// The int becomes the FontSize value, and the constructor and OnFontChanged cast it to
        /// float when they build the Font.
        /// </summary>
        public void SetFontSize(int parse)
        {
            InvokeServices.DoInvoke<int>(delegate
            {
                return Kind.FontSize.Value = parse;
            });
        }

        public void SetFontName(string name)
        {
            InvokeServices.DoInvoke<string>(delegate
            {
                return Kind.FontName.Value = name;
            });
        }
    }
}
