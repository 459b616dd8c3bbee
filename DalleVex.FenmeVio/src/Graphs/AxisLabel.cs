/*
 * Represents one label on a graph axis, built either from a GraphChannel or from a plain value and
 * text. Text and Warning are read from the attached channel while one is present, and otherwise
 * fall back to the constructor text or an empty warning. Layout code fills in Position,
 * DrawingRect and the line endpoints, and HitTest and WarningIconRect are then computed from them.
 * Dispose only drops the channel reference, after which Text returns the stored text.
 */
namespace DalleVex.FenmeVio.Graphs
{
    using System.Drawing;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.Om.Common;

    internal class AxisLabel : System.IDisposable
    {
        private readonly string _text;
        public bool HasGridline { get; private set; }
        public double Value { get; private set; }

        public string Text
        {
            get
            {
                // With no channel attached, including after Dispose, the constructor text is
                // returned; otherwise the channel's label is read on every access.
                if (this.GraphChannel is null)
                {
                    return this._text;
                }

                return this.GraphChannel.Label;
            }
        }

        public Point Start;
        public Point End;

        public bool Minor;

        public System.Drawing.Rectangle DrawingRect { get; set; }

        public GraphChannel GraphChannel { get; private set; }

        public object Tag { get; private set; }

        public Point Position { get; set; }

        public Rectangle WarningIconRect
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Warning))
                {
                    // A 16 by 16 box to the left of Position, centred vertically on it; for
                    // example, Position (100, 50) gives the box from (84, 42) to (100, 58).
                    return new Rectangle(this.Position.X - 16, this.Position.Y - 8, 16, 16);
                }

                return System.Drawing.Rectangle.Empty;
            }
        }

        public string Warning
        {
            get
            {
                if (this.GraphChannel is object)
                {
                    return this.GraphChannel.Warning;
                }

                return string.Empty;
            }
        }

        public AxisLabel(GraphChannel gc)
            : this(gc.Channel, gc.Label, true)
        {
            this.GraphChannel = gc;
        }

        public AxisLabel(double val, string text, bool hasGridline, object tag = null)
        {
            this.Value = val;
            this._text = text;
            this.HasGridline = hasGridline;
            this.Tag = tag;
            // Every new label starts unselected.
            State = SelectedState.Unselected;
        }

        public void Dispose()
        {
            this.GraphChannel = null;
        }

        public void AddLine(bool minor, Point p0, Point p1)
        {
            Start = p0;
            End = p1;
            this.Minor = minor;
        }

        public bool HitTest(Point location)
        {
            return this.DrawingRect.Contains(location);
        }

        public bool Matches(GraphChannel gc, double val)
        {
            // Values are compared for exact floating-point equality.
            if (this.Value != val)
            {
                return false;
            }

            // A label without a channel matches only a null gc; a label with a channel is decided
            // by Equals on that channel.
            if (this.GraphChannel is null)
            {
                if (!(gc is null))
                {
                    return false;
                }

                return true;
            }

            // The cast to object makes the call resolve to Equals(object).
            return ((object)this.GraphChannel).Equals(gc);
        }

        public SelectedState State { get; set; }
    }
}
