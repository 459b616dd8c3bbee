/*
 * Exercises EQ curve handling in the signal path setup and in a sequencer step, using a throwaway
 * package in a fresh temp folder. The constructor resets the shared OmManager, opens a new package
 * with a blob store, and installs two file hooks on SignalPathSetupContext. One hook parses
 * comma-separated frequency,ratio rows and the other saves a curve back as such rows. Round-trip
 * tests serialize the whole state with Write, then re-initialize OmManager and deserialize the
 * envelope's first child into the new Statebase.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class EqKindsTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps every test's folder apart, so Dispose can delete it
        /// recursively without touching any other run.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "eqkinds-" + Guid.NewGuid().ToString("N"));
        private readonly Package _package;
        private readonly BlobStore _store;

        public EqKindsTests()
        {
            // The reset comes first: OmManager.Instance is shared, and each test must start from a
            // fresh statebase before hooks and files are set up.
            OmManager.Initialize(null);
            Directory.CreateDirectory(_dir);
            _package = Package.Open(Path.Combine(_dir, "project.approjx"), FileMode.Create);
            _store = new BlobStore(_package);
            // Curves as "frequency,ratio" lines, as the program's own readers give them.
            SignalPathSetupContext.SetParseEqFileFunction((file, xUnit, refs, invert) =>
            {
                // Each line is split on commas and parsed with the invariant culture, so a decimal
                // point parses the same on every locale; a line without a comma would throw when
                // r[1] is read.
                var rows = File.ReadAllLines(file).Select(l => l.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
                // With invert set, each Y value is replaced by its reciprocal: rows with ratios 2,
                // 1, 0.5 come back as 0.5, 1, 2.
                return new OmDataArray(rows.Select(r => r[0]).ToArray(), rows.Select(r => invert ? 1 / r[1] : r[1]).ToArray());
            });
            SignalPathSetupContext.SetSaveTempEqFileFunction((data, yUnit, refs, name) =>
            {
                string file = Path.Combine(_dir, name + ".csv");
                // The "R" format writes every double in a form that parses back to the same value,
                // so a saved curve reads back unchanged.
                File.WriteAllLines(file, data.XValues.Zip(data.YValues, (x, y) => x.ToString("R", CultureInfo.InvariantCulture) + "," + y.ToString("R", CultureInfo.InvariantCulture)));
                return file;
            });
        }

        public void Dispose()
        {
            // The store is disposed before its package is closed, and the folder goes last because
            // it holds the package file.
            _store.Dispose();
            _package.Close();
            Directory.Delete(_dir, true);
        }

        private static SignalPathSetupContext Setup => OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void LoadedOutputEqIsChosenAndItsTableRead()
        {
            string file = Path.Combine(_dir, "speaker.txt");
            File.WriteAllLines(file, new[] { "20,2", "1000,1", "20000,0.5" });
            int events = 0;
            Setup.OutputEqHandle.ValueChanged += (s, e) => events++;

            Setup.LoadOutputEqFile(file, false, true, true, false);

            // Loading must raise exactly one change event on the handle and give the curve a name
            // with the " (inverted)" suffix.
            Assert.Equal(1, events);
            Assert.Equal("speaker (inverted)", Setup.OutputEqHandle.Value.Name);
            Assert.Equal(BlobType.EqCurve, Setup.OutputEqHandle.Value.Type);
            // The table holds the reciprocals of 2, 1, 0.5 in ascending order, so the stored curve
            // is the inverted one.
            Assert.Equal(new[] { 0.5, 1, 2 }, (double[])Setup.OutputEqTable.Value.YValues);
            Assert.True(Setup.OutputEqEditEnabled.Value);

            // Selecting no table clears the table and turns editing off along with it.
            Setup.SelectOutputEqTable(null);
            Assert.Null(Setup.OutputEqTable.Value);
            Assert.False(Setup.OutputEqEditEnabled.Value);
        }

        [Fact]
        public void EqStepChoosesALoadedCurveAndRoundTripsThroughTheProjectXml()
        {
            string file = Path.Combine(_dir, "mic.txt");
            File.WriteAllLines(file, new[] { "100,1", "10000,1.5" });
            var step = new SelectInputEqStepKind();
            OmManager.Instance.Statebase.Sequencer.PreSequenceSteps.Add(step);
            step.Selection.Value = EqStepSelection.FromFile;
            step.Channel.Value = 3;

            step.LoadEqFile(file, false, false, false, true, ReferencedValues.Empty);
            string written = Write();
            // Re-initializing discards the step added above, so anything found afterwards can only
            // have come from the XML.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            var read = Assert.IsType<SelectInputEqStepKind>(OmManager.Instance.Statebase.Sequencer.PreSequenceSteps[0]);
            // The step was saved as FromFile but reads back as FromProject; the loaded curve is
            // kept in the project under the file name without its extension.
            Assert.Equal(EqStepSelection.FromProject, read.Selection.Value);
            Assert.Equal("mic", read.EqHandle.Value.Name);
            Assert.Equal(3, read.Channel.Value);
        }

        [Fact]
        public void EqValuesOutOfRangeAreRefused()
        {
            // 100 followed by 50 is refused for its order and 0 for being below the minimum
            // frequency; on Y, 1e6 is refused while 0.01 to 100 passes without throwing.
            Assert.Equal(APError.EqTableXValuesMustBeMonotonicallyIncreasing,
                Assert.Throws<APException>(() => SignalPathSetupContext.CheckEqXValues(new[] { 100.0, 50 }, ReferencedValues.Empty, Unit.Hertz)).ErrorCode);
            Assert.Equal(APError.MinimumEqFrequency,
                Assert.Throws<APException>(() => SignalPathSetupContext.CheckEqXValues(new[] { 0.0, 50 }, ReferencedValues.Empty, Unit.Hertz)).ErrorCode);
            Assert.Equal(APError.EqTableValuesOutOfRange,
                Assert.Throws<APException>(() => SignalPathSetupContext.CheckEqYValues(new[] { 1.0, 1e6 }, ReferencedValues.Empty)).ErrorCode);
            SignalPathSetupContext.CheckEqYValues(new[] { 0.01, 100 }, ReferencedValues.Empty);
        }

        [Fact]
        public void EqGraphsTakeAnAxisAndRoundTripThroughTheProjectXml()
        {
            // The axis is set in kHz, and the asserts later expect a maximum of 10 and a linear
            // scale after reading back.
            var axis = new DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis.AxisConfigKind("XAxis", true, null, Unit.KiloHertz, 0.1, 10, false);

            // The axis goes to the limit/offset EQ graph, and the output EQ graph's left axis is
            // changed separately to check that it is saved too.
            OmManager.Instance.Statebase.InitializeLimitOffsetEqGraph(axis);
            Setup.OutputEqGraph.LeftAxis.Maximum.Value = 12;
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            EqGraphKind graph = OmManager.Instance.Statebase.LimitOffsetEqGraph;
            Assert.Equal(Unit.KiloHertz, graph.XAxis.DisplayUnit.Value);
            Assert.Equal(10, graph.XAxis.Maximum.Value);
            Assert.False(graph.XAxis.IsLog.Value);
            Assert.Equal(12, Setup.OutputEqGraph.LeftAxis.Maximum.Value);
        }

        /// <summary>
        /// Serializes all of OmManager's state under a single OmEnvelope root, which is why readers
        /// pass the envelope's first child to DeserializeFromXml.
        /// </summary>
        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }
    }
}
