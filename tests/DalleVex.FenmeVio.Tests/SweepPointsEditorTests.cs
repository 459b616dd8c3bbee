using System;
using System.Globalization;
using System.Reflection;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>The sweep table editor of a stepped frequency sweep's generator, as the edit sweep table dialog uses it.</summary>
    public class SweepPointsEditorTests
    {
        [Fact]
        public void EmptyRowsAddedToTheTableAreLeftOutOfTheStoredSweepPoints()
        {
            var measurement = (SteppedFrequencySweepMeasurement)ReportProject.AddNewMeasurement(MeasurementType.SteppedFrequencySweep).GetMeasurement(true);
            ISweepPoints sweep = measurement.InternalGenerator;
            double[] points = sweep.SweepPoints;
            var editor = new SweepPointsEditor(sweep);

            // The user adds a row at the end and one after the first point, leaves both empty and lowers the
            // first point, so the points stay in order; then OK commits the table.
            Assert.Equal(points.Length, editor.InsertPoint(false, -1));
            Assert.Equal(1, editor.InsertPoint(false, 0));
            double first = Math.Floor(points[0] * 0.9);
            Assert.True(editor.TryEditCellValue(0, 0, first.ToString(CultureInfo.CurrentCulture)));
            typeof(SweepPointsEditor).GetMethod("CommitChanges", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { "Sweep" });

            Assert.Equal(points.Length, sweep.SweepPoints.Length);
            Assert.Equal(first, sweep.SweepPoints[0], 6);
            Assert.Equal(points[1], sweep.SweepPoints[1], 6);
        }
    }
}
