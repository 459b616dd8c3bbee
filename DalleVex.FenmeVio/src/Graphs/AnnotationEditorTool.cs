/*
 * Lets the user edit chart annotations through a floating toolbox and add new ones by dragging a
 * box over the plot area. The constructor hooks every annotation already on the graph and shows
 * the toolbox, and from then on each annotation's edit flag decides which one the toolbox shows.
 * While the toolbox is in its add-new state, MouseDown records where the drag starts, MouseMove
 * draws a rubber-band frame, and MouseUp turns the final box into a new annotation model in the
 * shared collection. When the toolbox closes, editing is switched off on all annotations, they are
 * unhooked, and ToolboxClosed is raised.
 */
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Dialogs;
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Tools;
using DalleVex.FenmeVio.UserModel.GraphModel;

namespace DalleVex.FenmeVio.Graphs
{
    internal class AnnotationEditorTool : GraphTool
    {
        #region Fields

        AnnotationToolbox toolbox;
        /// <summary>
        /// start also serves as the drag flag: Point.Empty means no box is being drawn, so
        /// MouseMove and MouseUp ignore the mouse until MouseDown sets it.
        /// </summary>
        Point start, stop = default(Point);
        /// <summary>
        /// These are frames in screen coordinates. previous is the frame drawn last; drawing a
        /// reversible frame a second time undoes it, so previous must be drawn again to erase it.
        /// </summary>
        Rectangle current = default(Rectangle), previous = default(Rectangle);
        /// <summary>
        /// Receives the annotation models that MouseUp creates.
        /// </summary>
        private AnnotationCollectionModel _collection;

        #endregion Fields

        /// <summary>
        /// Occurs when [toolbox closed].
        /// </summary>
        public event EventHandler ToolboxClosed;

        public AnnotationEditorTool(
            Graph graph
            , Point location
            , AnnotationCollectionModel collection)
        {
            Initialize(graph);

            _collection = collection;

            toolbox = new AnnotationToolbox();
            toolbox.Closed += new EventHandler(toolbox_Closed);

            GraphAnnotation active = null;
            // Each annotation is hooked so that its edit flag can drive the toolbox. If several
            // annotations overlap the plot area, the last one in tool order is shown first; null
            // means none is shown.
            foreach (Tool tool in graph.Tools)
            {
                if (tool is GraphAnnotation)
                {
                    var gAnnotation = (GraphAnnotation)tool;
                    gAnnotation.EnableEditChanged += new EventHandler(annotation_EnableEditChanged);
                    if (graph.InnerRect.IntersectsWith(gAnnotation.Bounds))
                    {
                        active = gAnnotation;
                    }
                }
            }

            toolbox.SetAnnotation(active);
            toolbox.Show(graph);
            toolbox.Location = location;
        }

        private void toolbox_Closed(object sender, EventArgs e)
        {
            // Dropping the reference marks the toolbox as gone. MouseDown, MouseUp and Dispose
            // check for null before they use it.
            toolbox.Closed -= new EventHandler(toolbox_Closed);
            toolbox = null;
            if (Graph != null)
            {
                foreach (Tool tool in Graph.Tools)
                {
                    if (tool is GraphAnnotation)
                    {
                        var gAnnotation = (GraphAnnotation)tool;
                        // Editing is switched off and the handler removed on every annotation, so
                        // no annotation is left in edit mode once the toolbox is gone.
                        gAnnotation.EnableEdit = false;
                        gAnnotation.EnableEditChanged -= new EventHandler(annotation_EnableEditChanged);
                    }
                }
            }
            ToolboxClosed?.Invoke(this, EventArgs.Empty);
        }

        private void annotation_EnableEditChanged(object sender, EventArgs e)
        {
            // The toolbox follows whichever annotation last entered edit mode. When an annotation
            // leaves edit mode, the toolbox is cleared only if that annotation is the one shown,
            // so another annotation switching off does not blank it.
            var ann = (GraphAnnotation)sender;
            if (ann.EnableEdit)
            {
                toolbox.SetAnnotation(ann);
            }
            else if (toolbox.ActiveAnnotation == ann)
            {
                toolbox.SetAnnotation(null);
            }
        }

        internal override void MouseDown(object sender, MouseEventArgs e)
        {
            base.MouseDown(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                //Add Box Text
                if (toolbox != null && toolbox.AddNewState)
                {
                    // Make sure the click is within the graph
                    if (Graph.InnerRect.Contains(e.Location))
                    {
                        // DraggingPoint stays set for the whole drag and is cleared at the end of
                        // MouseUp.
                        Graph.DraggingPoint = true;
                        start = e.Location;
                        return;
                    }
                }
                else
                {
                    start = Point.Empty;
                }
            }
        }

        internal override void MouseMove(object sender, MouseEventArgs e)
        {
            base.MouseMove(sender, e);

            if (toolbox.AddNewState)
            {
                MouseCursor = Cursors.Cross;
                if (e.Button == MouseButtons.Left && start != Point.Empty)
                {
                    stop = e.Location;

                    // The box is built in graph coordinates and converted to screen coordinates,
                    // which DrawReversibleFrame expects.
                    current = Graph.RectangleToScreen(GetRectangle());
                    if (!previous.IsEmpty)
                    {
                        // Drawing the previous frame again erases it before the new one is drawn,
                        // so only one dashed frame is visible at a time.
                        ControlPaint.DrawReversibleFrame(previous, Color.Transparent, FrameStyle.Dashed);
                    }
                    if (!current.IsEmpty)
                    {
                        ControlPaint.DrawReversibleFrame(current, Color.Transparent, FrameStyle.Dashed);
                    }
                    previous = current;
                }
            }
        }

        private Rectangle GetRectangle()
        {
            // Orders the two corners so the drag can go in any direction, then clips the box to
            // the plot area. For example, start (50,80) and stop (20,30) give left 20, top 30,
            // right 50 and bottom 80. A box lying entirely outside InnerRect becomes empty.
            var bottom = Math.Max(start.Y, stop.Y);
            var top = Math.Min(start.Y, stop.Y);
            var right = Math.Max(start.X, stop.X);
            var left = Math.Min(start.X, stop.X);
            var rect = Rectangle.FromLTRB(left, top, right, bottom);

            // Clip the drawn rectangle to our inner rectangle, we dont want to create annotations out of bounds of the graph            
            rect.Intersect(Graph.InnerRect);
            return rect;
        }

        internal override void MouseUp(object sender, MouseEventArgs e)
        {
            base.MouseUp(sender, e);
            if (e.Button == MouseButtons.Left && start != Point.Empty && toolbox != null && toolbox.AddNewState)
            {
                // Leaving the add-new state means each time add-new is switched on, it yields a
                // single box.
                toolbox.AddNewState = false;
                MouseCursor = Cursors.Default;
                stop = e.Location;
                var rect = GetRectangle();
                // Convert screen points to axis coordinates
                var right = Graph.Axes.Bottom.CalcPosPoint(rect.X);
                var top = Graph.Axes.Left.CalcPosPoint(rect.Y);
                _collection.Add(new DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.AnnotationKind(right, top, Math.Max(rect.Width, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.AnnotationKind.DefaultWidth), Math.Max(rect.Height, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.AnnotationKind.DefaultHeight)));

                start = Point.Empty;
                // Erases the last rubber-band frame, then pumps pending paint messages so the
                // chart repaints before the drag state is reset.
                ControlPaint.DrawReversibleFrame(current, Color.Transparent, FrameStyle.Dashed);
                Utility.PeekAndPumpMessages(IntPtr.Zero, Utility.PeekAndPumpMessageType.PaintMessages, false);
                current = Rectangle.Empty;
                previous = Rectangle.Empty;
                stop = Point.Empty;
            }
            // Cleared on every mouse-up, whether or not an annotation was added.
            Graph.DraggingPoint = false;
        }

        public void EditNewAnnotation(GraphAnnotation annotation)
        {
            // Annotations created after the constructor ran were not hooked there, so this hooks
            // the new one and shows it in the toolbox.
            annotation.EnableEditChanged += new EventHandler(annotation_EnableEditChanged);
            toolbox.SetAnnotation(annotation);
        }

        protected override void Dispose(bool disposing)
        {
            // Closes the toolbox if it is still open. The toolbox_Closed handler is where the
            // annotations are unhooked and the field is cleared.
            if (disposing && toolbox != null)
            {
                toolbox.Close();
            }

            base.Dispose(disposing);
        }
    }
}
