/*
 * Covers the report info and global Vmax settings, and the XY export specification being edited.
 * The first test commits several scalar changes in one batch and counts notifications. It then
 * writes the project, edits one value in the XML, reads it into a fresh state and checks the
 * values and the element names. Those names differ from the property names: ReportStyle for Style
 * and SpeakerVmaxEnable for SpeakerVmaxEnabled. The second test drives ExportXyDataSpecKind
 * through Reset, direct edits and SetFrom, and checks each time the specification that ToObject
 * builds.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class ProjectSettingsKindsTests
    {
        public ProjectSettingsKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void ReportAndVmaxSettingsNotifyAndRoundTripUnderTheProjectFilesNames()
        {
            ReportInfoKind info = Statebase.Report.ReportInfo;
            GlobalVmaxKind vmax = Statebase.GlobalVmax;
            int events = 0;
            // Only Style and SpeakerVmaxEnabled have handlers, so the three other changes in the
            // batch do not count, and the expected total is 2.
            info.Style.ValueChanged += (s, e) => events++;
            vmax.SpeakerVmaxEnabled.ValueChanged += (s, e) => events++;

            // All five changes are applied through one CommitMultipleChanges call; each watched
            // variable still notifies exactly once.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(info.Style, ReportType.MsWord),
                new ScalarChange(info.TopMargin, 0.5f),
                new ScalarChange(info.Title, "Amplifier test"),
                new ScalarChange(vmax.SpeakerVmaxEnabled, true),
                new ScalarChange(vmax.SpeakerVmax, 10.0),
            });
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            // The written layout text is replaced with "DefaultWord" before reading; it reads back
            // as ReportLayout.Default. Because the rewrite must still equal the original text,
            // this maps to the same layout that was written.
            document.SelectSingleNode("//ReportKind[@Name='Report']/ReportInfo/CustomReportLayoutType").InnerText = "DefaultWord";
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(2, events);
            Assert.NotNull(document.SelectSingleNode("//GlobalVmax/SpeakerVmaxEnable"));
            Assert.NotNull(document.SelectSingleNode("//ReportInfo/ReportStyle"));
            Assert.Equal(written, Write());
            Assert.Equal(ReportType.MsWord, Statebase.Report.ReportInfo.Style.Value);
            Assert.Equal(0.5f, Statebase.Report.ReportInfo.TopMargin.Value);
            Assert.Equal(ReportLayout.Default, Statebase.Report.ReportInfo.CustomReportLayoutType.Value);
            Assert.True(Statebase.GlobalVmax.SpeakerVmaxEnabled.Value);
            Assert.Equal(10.0, Statebase.GlobalVmax.SpeakerVmax.Value);
            // HeadPhoneAmpVmaxEnabled and HeadPhoneVmax were never set, so they read back as their
            // defaults, false and 9.0.
            Assert.False(Statebase.GlobalVmax.HeadPhoneAmpVmaxEnabled.Value);
            Assert.Equal(9.0, Statebase.GlobalVmax.HeadPhoneVmax.Value);
        }

        [Fact]
        public void ExportSpecBeingEditedGivesTheSpecificationItStandsFor()
        {
            ExportXyDataSpecKind spec = Statebase.ExportXySpecForEditing;

            // Even though the call passes 20 to 20000 in kilohertz, right after Reset the built
            // specification has zero points and Hertz as its unit.
            spec.Reset(20, 20000, Unit.KiloHertz, ReferencedValues.Empty);
            Assert.Equal(0, spec.ToObject().PointCount);
            Assert.Equal(Unit.Hertz, spec.ToObject().XUnit);

            // A MinToMax range with 5 points spans the Reset bounds: the first grid value is 20
            // and the fifth is 20000.
            spec.RangeType.Value = XyDataRange.MinToMax;
            spec.SweepParams.Points.Value = 5;
            ExportXyDataSpec edited = spec.ToObject();
            Assert.Equal(5, edited.PointCount);
            Assert.Equal(new[] { 20.0, 20000 }, new[] { edited.GetGrid(1, 2, out _, out _)[0], edited.GetGrid(1, 2, out _, out _)[4] });

            // With a custom step and explicit values, GetGrid returns exactly those values, 0.1
            // and 0.5, and the XUnit variable takes Seconds from the specification.
            spec.SetFrom(new ExportXyDataSpec(Unit.Seconds, XyDataRange.Custom, 0, 1, SweepStepType.Custom, new[] { 0.1, 0.5 }, NumberOfGraphPoints.NumberOfPoints, 2));
            Assert.Equal(new[] { 0.1, 0.5 }, spec.ToObject().GetGrid(0, 1, out _, out _));
            Assert.Equal(Unit.Seconds, spec.XUnit.Value);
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
