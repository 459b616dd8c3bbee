/*
 * Draws a graph's title, an image beside the title for derived graphs, and start and end
 * measured-time labels under the title, and sets the panel's top margin to the height they need.
 * The constructor hides the chart's own header, subscribes to the title model's change events, and
 * sets an initial margin using the same two layout methods that Draw uses. On each Draw,
 * TitleLayoutRectangle places the title and image, and TimeLayoutRects stacks the time labels
 * below it. If their combined height differs from the current margin, the margin is updated and
 * the graph refreshed instead of drawing. Dispose unsubscribes from the model.
 */
using System;
using System.Drawing;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.Graphs
{
    internal class GraphTitle : IDisposable
    {
        private static readonly StringFormat CenterFormat = new StringFormat(StringFormatFlags.NoClip)
            {LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center};

        private static readonly StringFormat LeftFormat = new StringFormat(StringFormatFlags.NoClip)
            {LineAlignment = StringAlignment.Near, Alignment = StringAlignment.Near};

        private static readonly StringFormat RightFormat = new StringFormat(StringFormatFlags.NoClip)
            {LineAlignment = StringAlignment.Far, Alignment = StringAlignment.Far};

        /// <summary>
        /// Derived titles use near alignment because TitleLayoutRectangle already moves their
        /// rectangle to the aligned x position and sizes it to the text width.
        /// </summary>
        private static readonly StringFormat DerivedFormat = new StringFormat(StringFormatFlags.NoClip)
            {LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near};

        private static readonly StringFormat TimeFormat = new StringFormat(StringFormatFlags.NoClip)
            {LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far};

        private bool disposed;

        private Graph _graph;
        private GraphTitleModel _titleModel;

        private StringFormat _stringFormat;
        private readonly bool _isDerived;
        private readonly bool _isMonitor;

        /// <summary>
        /// Derived graphs always use DerivedFormat, whatever the model alignment is. Other graphs
        /// use the format picked by SetAlignment.
        /// </summary>
        private StringFormat TitleFormat => _isDerived ? DerivedFormat : _stringFormat;

        public GraphTitle(Graph graph, GraphTitleModel titleModel, bool isderived, bool isMonitor)
        {
            _graph = graph;
            _graph.Chart.Header.Visible = false;
            _titleModel = titleModel;
            _titleModel.AlignmentChanged += AlignmentChanged;
            _titleModel.TitleChanged += TitleChanged;
            SetAlignment();
            // These flags must be set before the layout calls below, because TitleFormat,
            // TitleLayoutRectangle and HasMeasuredTime all read them.
            _isDerived = isderived;
            _isMonitor = isMonitor;
            SizeF textSize;
            Point imageLocation;
            var rect = TitleLayoutRectangle(TitleFormat, out textSize, out imageLocation);

            string startTime;
            string endTime;
            int timeHeight;
            // Only timeHeight is used here. The rectangles and strings are worked out again on
            // every Draw.
            var timeRects = TimeLayoutRects(rect, out endTime, out startTime, out timeHeight);

            var margin = rect.Height + timeHeight;
            SetTopMargin(margin);
        }

        public string Text => _titleModel.Text;

        /// <summary>
        /// Any alignment other than Left, Center or Right throws, including when this runs from the
        /// AlignmentChanged handler.
        /// </summary>
        private void SetAlignment()
        {
            switch (_titleModel.Alignment)
            {
                case TitleAlignment.Left:
                    _stringFormat = LeftFormat;
                    break;
                case TitleAlignment.Center:
                    _stringFormat = CenterFormat;
                    break;

                case TitleAlignment.Right:
                    _stringFormat = RightFormat;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Invalidating lets the next Draw redo the layout and the margin with the new format.
        /// </summary>
        private void AlignmentChanged(object sender, EventArgs e)
        {
            SetAlignment();
            _graph.Invalidate();
        }

        private void TitleChanged(object sender, EventArgs e)
        {
            // A new title can change the text height, so the margin is corrected on the next Draw
            // rather than here.
            _graph.Invalidate();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed path unsubscribes and clears the references; the finalizer path leaves
        /// the model alone. Draw must not run after disposal, because it reads _graph and
        /// _titleModel.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)  // If you need thread safety, use a lock around these  
            {               // operations, as well as in your methods that use the resource.
                if (disposing)
                {
                    if (null != _titleModel)
                    {
                        _titleModel.AlignmentChanged -= AlignmentChanged;
                        _titleModel.TitleChanged -= TitleChanged;
                    }
                    _titleModel = null;
                    _graph = null;
                }

                // Indicate that the instance has been disposed.
                disposed = true;
            }
        }

        ~GraphTitle()
        {
            Dispose(false);
        }

        private Rectangle TitleLayoutRectangle(StringFormat stringFormat, out SizeF textSize, out Point imageLocation)
        {
            // The rectangle starts at the display top with zero height across the inner width. It
            // stays that way when the title is hidden or has no text, so it adds nothing to the
            // margin.
            var layoutRect = new Rectangle(_graph.InnerRect.X, _graph.DisplayRectangle.Y, _graph.InnerRect.Width, 0);
            textSize = SizeF.Empty;
            imageLocation = Point.Empty;

            if (_titleModel.Visible && _titleModel.HasTitle)
            {
                textSize = _graph.MeasureString(_titleModel.Text, _titleModel.InternalFont.DrawingFont,
                    _graph.InnerRect.Width, stringFormat);
                layoutRect.Height = (int) Math.Ceiling(textSize.Height);

                if (_isDerived)
                {
                    var image = ImageManager.Instance.ImageList.ImageSize;
                    var width = (int) Math.Ceiling(textSize.Width);

                    int imageYLocation;

                    // If the image is taller than the text, the row grows to the image height and
                    // the image sits at the top; for example, text 14 high and an image 16 high
                    // give a row 16 high.
                    if (layoutRect.Height < image.Height)
                    {
                        layoutRect.Height = image.Height;
                        imageYLocation = layoutRect.Top;
                    }
                    else
                    {
                        // Otherwise the image offset is half the spare height, rounded up; for
                        // example, text 24 high and an image 16 high give 4.
                        imageYLocation = (int)Math.Ceiling((layoutRect.Height - image.Height)/2.0);
                    }

                    int xLocation;

                    switch (_titleModel.Alignment)
                    {
                        case TitleAlignment.Left:
                            xLocation = _graph.InnerRect.X;
                            break;
                        case TitleAlignment.Center:
                            // Example: inner X 10, width 200 and text width 80 give an x of 10 +
                            // 60 = 70.
                            xLocation = _graph.InnerRect.X + ((int)((_graph.InnerRect.Width - textSize.Width)/2.0));
                            break;
                        case TitleAlignment.Right:
                            xLocation = ((int)(_graph.InnerRect.X + _graph.InnerRect.Width - textSize.Width));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // The text moves right by the image width so the image fills the space at
                    // xLocation. The rectangle is exactly as wide as the text, rounded up.
                    layoutRect = new Rectangle(xLocation + image.Width, layoutRect.Y, width, layoutRect.Height);
                    imageLocation = new Point(xLocation, imageYLocation);
                }
            }
            return layoutRect;
        }

        /// <summary>
        /// False for monitor graphs, when the global show-measured-time setting is off, or when
        /// there is no title text.
        /// </summary>
        private bool HasMeasuredTime => !_isMonitor && OmManager.Instance.Statebase.ShowMeasuredTime.Value && _titleModel.HasTitle;

        private Rectangle[] TimeLayoutRects(Rectangle layoutRect, out string endTime, out string startTime, out int timeHeight)
        {
            // Index 0 holds the start label and index 1 the end label. Both start with zero height
            // at the bottom of the title.
            var retVal = new[]
            {
                new Rectangle(_graph.InnerRect.X, layoutRect.Bottom, _graph.InnerRect.Width, 0),
                new Rectangle(_graph.InnerRect.X, layoutRect.Bottom, _graph.InnerRect.Width, 0)
            };

            timeHeight = 0;
            endTime = string.Empty;
            startTime = string.Empty;

            if (HasMeasuredTime)
            {
                endTime = _graph.EndTime;
                if (!string.IsNullOrEmpty(endTime))
                {
                    var textSize = _graph.MeasureString(endTime, _graph.Font, _graph.InnerRect.Width, TimeFormat);
                    retVal[1].Height = (int)Math.Ceiling(textSize.Height);
                    retVal[1].Width = (int)Math.Ceiling(textSize.Width);
                    // The end label is right-aligned to the inner area.
                    retVal[1].X = _graph.InnerRect.Right - retVal[1].Width;
                    timeHeight = retVal[1].Height;

                    startTime = _graph.StartTime;

                    if (!string.IsNullOrEmpty(startTime))
                    {
                        // The separator is added before measuring, so its width is counted. The
                        // returned startTime carries it to Draw.
                        startTime += " -";
                        var startTextSize = _graph.MeasureString(startTime, _graph.Font, _graph.InnerRect.Width, TimeFormat);
                        retVal[0].Height = (int)Math.Ceiling(startTextSize.Height);
                        retVal[0].Width = (int)Math.Ceiling(startTextSize.Width);
                        // Example: inner width 200, start 120 wide and end 100 wide give 220 >
                        // 200. The end label then drops below the start label, the start label is
                        // right-aligned, and both heights add up. Otherwise the start label sits
                        // just left of the end label on the same line.
                        if (retVal[0].Width + retVal[1].Width > _graph.InnerRect.Width)
                        {
                            retVal[1].Y = retVal[0].Bottom;
                            retVal[0].X = _graph.InnerRect.Right - retVal[0].Width;
                            timeHeight += retVal[0].Height;
                        }
                        else
                        {
                            retVal[0].X = retVal[1].Left - retVal[0].Width;
                        }
                    }
                }
                else
                {
                    // With no end time, one line's height is still reserved by measuring a sample
                    // digit string, though both rectangles keep zero height and nothing is drawn.
                    timeHeight = (int)Math.Ceiling(_graph.MeasureString("1234", _graph.Font, retVal[1].Width, TimeFormat).Height);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns whether the margin changed. Without a title the margin is never touched, even if
        /// the computed value differs.
        /// </summary>
        private bool SetTopMargin(double margin)
        {
            if (_titleModel.HasTitle && Math.Abs(_graph.Panel.MarginTop - margin) > 0)
            {
                _graph.Panel.MarginTop = margin;
                return true;
            }
            return false;
        }

        public void Draw(Graphics graphics)
        {
            SizeF textSize;
            Point imageLocation;
            var rect = TitleLayoutRectangle(TitleFormat, out textSize, out imageLocation);

            string startTime;
            string endTime;
            int timeHeight;
            var timeRects = TimeLayoutRects(rect, out endTime, out startTime, out timeHeight);

            var margin = rect.Height + timeHeight;
            graphics.SetDefaultTextRendering(_graph.Font.Size);

            // A new margin moves the chart area, so this pass draws nothing and the graph is
            // refreshed with the updated margin instead.
            if (SetTopMargin(margin))
            {
                _graph.Refresh();
                return;
            }

            // A zero height means the title is hidden or empty, so neither the text nor the image
            // is drawn.
            if (rect.Height > 0)
            {
                using (var brush = new SolidBrush(_titleModel.InternalFont.Color))
                {
                    graphics.DrawString(_titleModel.Text, _titleModel.InternalFont.DrawingFont, brush, rect,
                        TitleFormat);
                    if (_isDerived)
                    {
                        // The image is drawn at the position from TitleLayoutRectangle, to the
                        // left of the shifted text rectangle.
                        ImageManager.Instance.ImageList.Draw(graphics, imageLocation.X, imageLocation.Y, 48);
                    }
                }
            }

            // Both time strings stay empty when HasMeasuredTime is false. The start string is also
            // empty when there is no end time, so the labels only appear together or with the end
            // time alone.
            if (!string.IsNullOrEmpty(startTime))
            {
                graphics.DrawString(startTime, _graph.Font, SystemBrushes.WindowText, timeRects[0], TimeFormat);
            }

            if (!string.IsNullOrEmpty(endTime))
            {
                graphics.DrawString(endTime, _graph.Font, SystemBrushes.WindowText, timeRects[1], TimeFormat);
            }
        }
    }
}
