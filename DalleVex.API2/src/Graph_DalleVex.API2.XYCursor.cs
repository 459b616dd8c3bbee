using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYCursor
    {
        internal readonly IXYCursor Instance;

        internal XYCursor(IXYCursor instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Provides identification of the attached trace.
        /// </summary>
        public TraceInfo AttachedTrace
        {
            get { return new TraceInfo(this.Instance.AttachedTrace); }
        }

        /// <summary>
        /// The text that appears in the cursor label.  Note that the cursor type will affect whether this text field is read-only or can be used to change the cursor position.
        /// </summary>
        public string Label
        {
            get
            {
                return ((ICursor)this.Instance).Label;
            }
            set
            {
                ((ICursor)this.Instance).Label = value;
            }
        }
        /// <summary>
        /// Sets whether the cursor label is displayed.
        /// </summary>
        public bool ShowLabel
        {
            get
            {
                return ((ICursor)this.Instance).ShowLabel;
            }
            set
            {
                ((ICursor)this.Instance).ShowLabel = value;
            }
        }
        /// <summary>
        /// Sets whether the cursor is visible.  Note that this will only hide/show the cursors, not completely stop calculation.
        /// </summary>
        public bool Visible
        {
            get
            {
                return ((ICursor)this.Instance).Visible;
            }
            set
            {
                ((ICursor)this.Instance).Visible = value;
            }
        }
        /// <summary>
        /// Gets or sets the X coordinate for the cursor position.
        /// </summary>
        public double XValue
        {
            get
            {
                return ((ICursor)this.Instance).XValue;
            }
            set
            {
                ((ICursor)this.Instance).XValue = value;
            }
        }
        /// <summary>
        /// Gets or sets the Y coordinate for the cursor position.
        /// </summary>
        public double YValue
        {
            get
            {
                return ((ICursor)this.Instance).YValue;
            }
            set
            {
                ((ICursor)this.Instance).YValue = value;
            }
        }
        /// <summary>
        /// Gets or sets the dash style that the cursor lines are drawn in.
        /// </summary>
        public DashStyle LineStyle
        {
            get
            {
                return ((ICursor)this.Instance).LineStyle;
            }
            set
            {
                ((ICursor)this.Instance).LineStyle = value;
            }
        }
        /// <summary>
        /// Gets or sets the line thickness (in pixels) that the cursor lines are drawn in.
        /// </summary>
        public int LineWidth
        {
            get
            {
                return ((ICursor)this.Instance).LineWidth;
            }
            set
            {
                ((ICursor)this.Instance).LineWidth = value;
            }
        }
        /// <summary>
        /// Gets or sets the line and text color that the cursor lines are drawn in.
        /// </summary>
        public Color Color
        {
            get
            {
                return ((ICursor)this.Instance).Color;
            }
            set
            {
                ((ICursor)this.Instance).Color = value;
            }
        }
        /// <summary>
        /// Gets graph cursor shape.
        /// </summary>
        public CursorShape Shape
        {
            get
            {
                return ((ICursor)this.Instance).Shape;
            }
            set
            {
                ((ICursor)this.Instance).Shape = value;
            }
        }
        /// <summary>
        /// Gets or sets whether the cursor is selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return ((ICursor)this.Instance).Selected;
            }
            set
            {
                ((ICursor)this.Instance).Selected = value;
            }
        }
        /// <summary>
        /// Sets whether a horizontal graticule is rendered from the cursor to the corresponding panel edge.
        /// </summary>
        public Graticule HorizontalGraticule
        {
            get
            {
                return ((ICursor)this.Instance).HorizontalGraticule;
            }
            set
            {
                ((ICursor)this.Instance).HorizontalGraticule = value;
            }
        }
        /// <summary>
        /// Sets whether a vertical graticule is rendered from the cursor to the top and bottom of the graph page.
        /// </summary>
        public Graticule VerticalGraticule
        {
            get
            {
                return ((ICursor)this.Instance).VerticalGraticule;
            }
            set
            {
                ((ICursor)this.Instance).VerticalGraticule = value;
            }
        }

        /// <summary>
        /// Attaches a trace to the cursor by specifying the channel and vertical axis.
        /// </summary>
        /// <param name="channel">The channel index where the trace is located.  If equal to 0, cursor attaches to the active trace of the specifified axis.</param>
        /// <param name="axis">Specifies which Y axis the trace is located in.</param>
        public void Attach(int channel, VerticalAxis axis)
        {
            ((ICursor)this.Instance).Attach(channel, axis);
        }
        /// <summary>
        /// Attaches a trace to the cursor by specifying the channel and vertical axis.
        /// </summary>
        /// <param name="channel">The channel index where the trace is located.  If <see cref="InputChannelIndex"/>.UNDEFINED, cursor attaches to the active trace of the specifified axis.</param>
        /// <param name="axis">Specifies which Y axis the trace is located in.</param>
        public void Attach(InputChannelIndex channel, VerticalAxis axis)
        {
            ((ICursor)this.Instance).Attach(channel, axis);
        }
        /// <summary>
        /// Specifies the source data and channel to which the cursors are to be attached.
        /// </summary>
        /// <param name="dataType">The source data type swhere the trace resides: Sweep; XyData; Fft; Generator</param>
        /// <param name="dataIndex">The 0 based index for the multiple instances of certain graph types: example GraphXyData[0], GraphXyData[1], GraphXyData[2]...</param>
        /// <param name="channel">The index for the input channel causing the trace to appear on the graph.</param>
        /// <param name="axis">The vertical axis where the traces were displayed.</param>
        public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis)
        {
            ((ICursor)this.Instance).Attach(dataType, dataIndex, channel, axis);
        }
        /// <summary>
        /// Specifies the source data and channel to which the cursors are to be attached.
        /// </summary>
        /// <param name="dataType">The source data type swhere the trace resides: Sweep; XyData; Fft; Generator</param>
        /// <param name="dataIndex">The 0 based index for the multiple instances of certain graph types: example GraphXyData[0], GraphXyData[1], GraphXyData[2]...</param>
        /// <param name="channel">The index for the input channel causing the trace to appear on the graph.</param>
        /// <param name="axis">The vertical axis where the traces were displayed.  This is an enumated value where 0 maps to <see cref="VerticalAxis"/>.Left and 1 maps to <see cref="VerticalAxis"/>.Right.</param>
        public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis)
        {
            ((ICursor)this.Instance).Attach(dataType, dataIndex, channel, axis);
        }

        /// <summary>
        /// Detaches the cursor from the attached trace (if any).
        /// </summary>
        public void Detach()
        {
            ((ICursor)this.Instance).Detach();
        }

        /// <summary>
        /// Centers the cursor in the middle of the graph panel.
        /// </summary>
        public void Center()
        {
            ((ICursor)this.Instance).Center();
        }
    }
}
