/*
 * Builds a bandpass level measurement in demo mode on the first signal path, adds a Specify XY
 * Data Points result kind to its context, and checks what that result reads back. It checks that
 * configuring the result with a start, a stop, a point count and a flag sets its sweep, and that
 * assigned data points read back through the API interface. The constructor starts the manager and
 * Dispose shuts it down, so each test instance works on its own connection.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// A Specify Data Points result of a measurement: its X data points follow the sweep it holds,
    /// as the Specify Data Points dialog and the API configure it.
    /// </summary>
    public class SpecifyDataPointsResultTests : IDisposable
    {
        private readonly BaseMeasurement _measurement;
        private readonly BandpassLevelContext _context;

        public SpecifyDataPointsResultTests()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            OmManager.Initialize(null);
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            // The context is created from the path, added to the path's contexts, and only then
            // handed to Create as the single element of an object array.
            _context = (BandpassLevelContext)path.Contexts.Create(MeasurementType.BandpassLevel);
            path.Contexts.Add(_context);
            _measurement = BandpassLevelMeasurement.Create(new object[] { _context });
        }

        public void Dispose()
        {
            _measurement.Dispose();
            // The measurement is disposed before the manager shuts down, so it is released while
            // the manager is still running.
            OmManager.Instance.Shutdown();
        }

        [Fact]
        public void TheDataPointsFollowTheSweepTheyAreConfiguredWith()
        {
            var kind = new SpecifyDataPointsResultKind(MeasurementResultType.SpecifyXYDataPoints);
            _context.ResultList.Add(kind);
            var result = Assert.IsType<SpecifyDataPointsResult>(_measurement.ResultCollection[kind]);

            // Start 2, stop 8, 4 points, true. The asserts read these back as Start, Stop,
            // NumberOfPoints and a Log step type, so the last argument selects log stepping.
            result.ConfigureDataPoints(2, 8, 4, true);
            // Three data points are assigned after four were configured, and the last assert reads
            // exactly these three back.
            result.DataPoints = new[] { 2.0, 4.0, 8.0 };

            Assert.Equal(new[] { 2.0, 8.0 }, new[] { result.SweepParams.Start.Value, result.SweepParams.Stop.Value });
            Assert.Equal(4, result.NumberOfPoints);
            Assert.Equal(SweepStepType.Log, result.SweepParams.SweepStepTypeSetting.Value);
            // The result is fetched again through the collection's indexer and cast to the
            // interface, so the points are read as an API client would see them.
            Assert.Equal(new[] { 2.0, 4.0, 8.0 }, ((ISpecifyDataPointsResult)_measurement.ResultCollection[kind]).DataPoints);
        }
    }
}
