/*
 * Hosts the result displays of freshly run measurements in a 900 by 600 form and drives them as a
 * user would. Each test creates the display control for one graph result, docks it and connects it
 * to the model found in a ResultCollectionUiModel. It then shows the form and acts through the
 * model, the mouse handlers or the axis menu. The control is disconnected before the form and UI
 * model are disposed. Find walks the control tree to reach the Graph inside the display control.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using FenmeVio.UiModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class GraphTests
    {
        /// <summary>
        /// Returns the first direct child of type T; otherwise it searches each child's subtree in
        /// order and returns the first match, or null when there is none at any depth.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void ANoteOfTheGraphNeverEditedTakesTheWidthAndHeightSetInItsModel()
        {
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAcquisition);
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            // The note is there before the graph is shown, as in a project opened with it.
            waveform.AnnotationsModel.Add(new AnnotationKind(0, 0, 100, 30));
            // The note model used below is the last item in the list after the add.
            var note = waveform.AnnotationsModel.Items.Cast<AnnotationModel>().Last();
            using (var results = new ResultCollectionUiModel(measurement.ResultCollection, true))
            using (var form = new Form { ClientSize = new Size(900, 600) })
            {
                DisplayControl control = ResultControlsUiModel.CreateDisplayControl(waveform);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                control.Connect(results.FindModel(waveform.ResultKind), false);
                form.Show();
                var shown = Find<Graphs.Graph>(control).Chart.Tools.OfType<GraphAnnotation>().Single();

                // The size is set on the model after the graph is shown, and the shown annotation
                // takes it even though the note was never edited in the graph.
                note.Width.Value = 180;
                note.Height.Value = 60;
                Assert.Equal(new Size(180, 60), new Size(shown.Width, shown.Height));
                control.Disconnect();
            }
        }

        [Fact]
        public void TheAcquiredWaveformsGraphZoomsToARectangleDraggedWithTheZoomToolAndUndoesIt()
        {
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAcquisition);
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            using (var results = new ResultCollectionUiModel(measurement.ResultCollection, true))
            using (var form = new Form { ClientSize = new Size(900, 600) })
            {
                DisplayControl control = ResultControlsUiModel.CreateDisplayControl(waveform);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                control.Connect(results.FindModel(waveform.ResultKind), false);
                form.Show();
                // Lets the form handle pending messages so the graph is laid out before it is
                // measured.
                System.Windows.Forms.Application.DoEvents();
                var graph = Find<Graphs.Graph>(control);
                Assert.IsType<GraphControl>(control);

                // The report image shows the trace: more than the background and the grid's colours.
                using (var image = new Bitmap(600, 400))
                {
                    using (var g = Graphics.FromImage(image))
                        control.DrawImage(new Rectangle(0, 0, 600, 400), g, false);
                    // Samples every 97th pixel in row order: pixel i*97 lies at column i*97 % 600
                    // and row i*97 / 600. For example, i = 7 gives 679, which is column 79 of row
                    // 1, and the 2474 samples reach row 399. Counting distinct colours avoids
                    // depending on the chart's palette.
                    var colours = Enumerable.Range(0, 600 * 400 / 97).Select(i => image.GetPixel(i * 97 % 600, i * 97 / 600).ToArgb()).Distinct().Count();
                    Assert.True(colours > 3);
                }

                // This is the axis range before zooming, which the undo must restore.
                double min = waveform.XAxisModel.Minimum, max = waveform.XAxisModel.Maximum;
                // Repainting first makes InnerRect the current plot area.
                graph.Refresh();
                Rectangle plot = graph.InnerRect;
                control.IsZoomActive = true;
                // The drag runs from a quarter to half of the plot's width and height, so both
                // ends lie inside the plot.
                var from = new Point(plot.Left + plot.Width / 4, plot.Top + plot.Height / 4);
                var to = new Point(plot.Left + plot.Width / 2, plot.Top + plot.Height / 2);
                // These are the X values under the drag's left and right edges, converted by the
                // graph's own axis.
                double expectedMin = graph.InternalXAxis.CalcPosPoint(from.X), expectedMax = graph.InternalXAxis.CalcPosPoint(to.X);
                // The handlers are called directly in the order press, move with the button held,
                // release.
                graph.OnGraphMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                graph.OnGraphMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                graph.OnGraphMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));

                // The X axis now spans the values under the dragged rectangle's left and right edges.
                Assert.True(min < expectedMin && expectedMin < expectedMax && expectedMax < max);
                // The values are compared to nine decimal places rather than exactly, so tiny
                // floating point differences do not fail the test.
                Assert.Equal(expectedMin, waveform.XAxisModel.Minimum, 9);
                Assert.Equal(expectedMax, waveform.XAxisModel.Maximum, 9);

                // Undo brings back the range from before the zoom.
                control.UndoPanZoom();
                Assert.Equal(min, waveform.XAxisModel.Minimum, 9);
                Assert.Equal(max, waveform.XAxisModel.Maximum, 9);
                control.Disconnect();
            }
        }

        [Fact]
        public void TheAxisMenusLinearAndLogarithmicItemsSetTheScaleTheyName()
        {
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAnalyzer);
            var spectrum = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.FFTSpectrum];
            using (var results = new ResultCollectionUiModel(measurement.ResultCollection, true))
            using (var form = new Form { ClientSize = new Size(900, 600) })
            {
                DisplayControl control = ResultControlsUiModel.CreateDisplayControl(spectrum);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                control.Connect(results.FindModel(spectrum.ResultKind), false);
                form.Show();
                // The axis menu is one shared instance. Click opens it for the spectrum's X axis,
                // clicks the item whose text matches, and closes the menu before the next use.
                var menu = Common.Controls.Utility.AxisMenu;
                void Click(string item)
                {
                    menu.ShowMenu(spectrum, Find<Graphs.Graph>(control), spectrum.XAxisModel, Point.Empty);
                    menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
                    menu.Close();
                }

                // The frequency axis is logarithmic; choosing its checked item again keeps it so.
                Assert.True(spectrum.XAxisModel.IsLog);
                // Clicking the already checked item leaves the axis logarithmic rather than
                // toggling it.
                Click(UserModel.Properties.UserModelResources.LogarithmicLabel);
                Assert.True(spectrum.XAxisModel.IsLog);
                Click(UserModel.Properties.UserModelResources.LinearLabel);
                // A second click on Linear keeps the scale linear, so the items set the scale they
                // name rather than toggle it.
                Click(UserModel.Properties.UserModelResources.LinearLabel);
                Assert.False(spectrum.XAxisModel.IsLog);
                control.Disconnect();
            }
        }
    }
}
