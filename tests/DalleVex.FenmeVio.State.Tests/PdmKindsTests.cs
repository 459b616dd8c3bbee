/*
 * Checks that PDM output and input settings and the PDM monitors raise change notifications and
 * survive a full project XML write and read. The one exception is ControlCodeObserved, which is
 * set but comes back false. Each test gets a freshly initialized manager from the constructor. The
 * test re-initializes the manager before reading, so the values can only come back from the XML.
 * Write puts the whole state inside an OmEnvelope element and returns the text, which is used both
 * for the first write and for the comparison after reading.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class PdmKindsTests
    {
        public PdmKindsTests()
        {
            // xUnit builds a new instance for every test, so this gives each test a default state.
            OmManager.Initialize(null);
        }

        /// <summary>
        /// This is resolved through OmManager.Instance on every access, so after the
        /// re-initialization it returns the new statebase rather than the one that was written.
        /// </summary>
        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void PdmSettingsAndMonitorsNotifyAndRoundTripButNotTheRunningState()
        {
            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            int events = 0;
            // The handler is attached to the first statebase's variable, and the count checked
            // after reading back is 1, which comes only from the array assignment below.
            Statebase.PdmMonitor.OutputControlCodes.ControlCodes.ValueChanged += (s, e) => events++;

            setup.PdmOutputSettings.ModulatorOrder.Value = PdmModulatorOrder.Order5;
            setup.MultiChPdmInputSettings.DecimationRatio.Value = Pdm16DecimationRatio.X128;
            setup.PdmDcVoltage.Value = 1.8;
            // 0xA5 is 165, which is the Value attribute the XPath query below looks for.
            Statebase.PdmMonitor.OutputControlCodes.ControlCodes.Value = new[] { new PdmControlCode { Value = 0xA5, Count = 3 }, new PdmControlCode { Value = 1, Count = 640 } };
            Statebase.PdmMonitor.ControlCodeObserved.Value = true;
            Statebase.Pdm16Monitor.VddOn.Value = true;
            string written = Write();
            // Without this reset the values set above would still be in memory, and the checks
            // after reading would prove nothing about the XML.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(1, events);
            Assert.NotNull(document.SelectSingleNode("//PdmMonitor16/VddOn"));
            Assert.NotNull(document.SelectSingleNode("//PdmMonitor/OutputControlCodes/ControlCodes/ArrayOfPdmControlCode/PdmControlCode[@Value='165'][@Count='3']"));
            // Writing the state that was read back must give exactly the same text, so nothing is
            // dropped or reordered on the way through.
            Assert.Equal(written, Write());
            // This is fetched again because the earlier reference belongs to the statebase that
            // the re-initialization replaced.
            setup = Statebase.SignalPaths[0].SignalPathSetup;
            Assert.Equal(PdmModulatorOrder.Order5, setup.PdmOutputSettings.ModulatorOrder.Value);
            Assert.Equal(Pdm16DecimationRatio.X128, setup.MultiChPdmInputSettings.DecimationRatio.Value);
            Assert.Equal(1.8, setup.PdmDcVoltage.Value);
            Assert.Equal(640, Statebase.PdmMonitor.OutputControlCodes.ControlCodes.Value[1].Count);
            // This was set true before writing but reads back false, so this monitor value is not
            // restored from the project.
            Assert.False(Statebase.PdmMonitor.ControlCodeObserved.Value);
            Assert.True(Statebase.Pdm16Monitor.VddOn.Value);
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
