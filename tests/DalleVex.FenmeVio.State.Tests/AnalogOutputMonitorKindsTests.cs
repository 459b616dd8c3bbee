/*
 * Checks the analog output monitor settings and a start-sine-generator sequence step. They raise
 * change events, derive clipped values, and survive writing the state tree to XML and reading it
 * into a fresh one, while the monitor's on flag is not kept. Writing and reading both go through
 * OmManager's singleton, so reinitializing it in between gives a new tree.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class AnalogOutputMonitorKindsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from a freshly
        /// initialized OmManager.
        /// </summary>
        public AnalogOutputMonitorKindsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// This reads Instance on every access, so after a reinitialization it returns the new tree
        /// while locals still hold the old objects.
        /// </summary>
        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void MonitorAndStartStepSettingsNotifyAndRoundTripButNotTheRunningState()
        {
            AnalogOutputMonitorKind monitor = Statebase.AnalogOutputMonitor;
            var step = new StartAnalogSineGeneratorStepKind();
            Statebase.Sequencer.PreSequenceSteps.Add(step);
            int events = 0;
            monitor.Frequency.Variable.ValueChanged += (s, e) => events++;

            // The test expects a single change event, a clipped value capped at
            // SquareGeneratorKind.MaxFrequency, and a stored value that stays 200000.
            monitor.Frequency.Value = 200000;
            monitor.On.Value = true;
            monitor.VBiasKind.VBias1Clip.Value = 0.25;
            step.Settings.Connector.Value = OutputConnectorType.AnalogUnbalanced;
            step.On.Value = false;
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            // The envelope's first child is the element that SerializeToXml wrote.
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(1, events);
            // monitor still refers to the tree from before the reload.
            Assert.Equal(SquareGeneratorKind.MaxFrequency, monitor.Frequency.Clipped.Value);
            Assert.Equal(0.25, monitor.VBiasKind.VBias1.Value);
            // Writing the reloaded tree must give exactly the same XML text.
            Assert.Equal(written, Write());
            Assert.Equal(200000, Statebase.AnalogOutputMonitor.Frequency.Value);
            // On was set true before writing, yet it reads back false.
            Assert.False(Statebase.AnalogOutputMonitor.On.Value);
            Assert.Equal(0.25, Statebase.AnalogOutputMonitor.VBiasKind.VBias1.Value);
            var readStep = Assert.IsType<StartAnalogSineGeneratorStepKind>(Statebase.Sequencer.PreSequenceSteps[0]);
            Assert.Equal(OutputConnectorType.AnalogUnbalanced, readStep.Settings.Connector.Value);
            Assert.False(readStep.On.Value);
        }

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
