/*
 * Builds node-info objects by reflection over DalleVex.API types and checks how each renders: its
 * signature as a name, a sample call, a help path, and a comment assembled from the XML doc
 * comments. The tests also check obsolete markers and that a node written to XML loads back equal.
 * The constructor loads example source from the Utility assembly before each test. xUnit makes a
 * new class instance for every test, so that loading repeats per test.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.API;
using Xunit;

namespace APIBrowser.Tests
{
    public class NodeInfoTests
    {
        public NodeInfoTests()
        {
            // This runs before each test, because xUnit constructs the test class anew for every
            // test method.
            Utility.InitializeExampleSourceCode(typeof(Utility).Assembly);
        }

        [Fact]
        public void MethodNodeShowsSignatureAndDocComments()
        {
            var node = new MethodNodeInfo(typeof(ITedsCalibration).GetMethod(nameof(ITedsCalibration.ApplyToDbsplReference)));

            Assert.Equal("Public Function ApplyToDbsplReference(data as ITedsData, dbSpl1 as Boolean, dbSpl2 as Boolean)", node.Name);
            Assert.Equal("ApplyToDbsplReference(data, dbSpl1, dbSpl2)", node.GetSampleString());
            Assert.Equal("M:DalleVex.API.ITedsCalibration.ApplyToDbsplReference(DalleVex.API.ITedsData,System.Boolean,System.Boolean)", node.GetMemberHelpPath());
            // Splitting on '\n', trimming '\r' and dropping blank lines makes the indexes below
            // count only text lines, whichever newline style Comment uses.
            var lines = node.Comment.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Trim().Length > 0).ToArray();
            Assert.Equal("Summary:", lines[0]);
            Assert.Equal("Applies the TEDS data to the dBSPL references.", lines[1].Trim());
            // Each parameter gives a line with its name, then tab-indented lines for its type and
            // its description; dbSpl1's description follows these six lines, and dbSpl2's ends the
            // comment.
            Assert.Equal(new[] { "Parameters:", "data", "\tType: DalleVex.API.ITedsData", "\tTEDS data.", "dbSpl1", "\tType: System.Boolean" }, lines.Skip(2).Take(6));
            Assert.Equal("\tApply to dBSPL2 reference.", lines.Last());

            var read = new MethodNodeInfo(typeof(ITedsCalibration).GetMethod(nameof(ITedsCalibration.Read)));
            // A method with a return value ends its comment with a Returns section, joined to its
            // text by Environment.NewLine rather than a bare '\n'.
            Assert.EndsWith("Returns:" + Environment.NewLine + "\tTEDS data.", read.Comment);
        }

        [Fact]
        public void SeeReferencesShowTheirLastNameSegment()
        {
            var node = new ClassNodeInfo(typeof(ITedsCalibration), "ITedsCalibration");

            Assert.Contains("Inherits from ITedsConnectionSettings.", node.Comment);
            // For a class node, the help path is the one of its constructor, "#ctor".
            Assert.Equal("M:DalleVex.API.ITedsCalibration.#ctor", node.GetMemberHelpPath());
            Assert.False(node.IsObsolete);
        }

        [Fact]
        public void ObsoleteEnumCarriesMessageAndVersion()
        {
            var node = new EnumNodeInfo(typeof(ITedsCalibration).Assembly.GetType("DalleVex.API.InputBandwidthType"));

            Assert.True(node.IsObsolete);
            Assert.Equal("This enum is obsolete. Use HighpassFilterMode and LowpassFilterMode instead.", node.ObsoleteMessage);
            Assert.Equal("4.0", node.ObsoleteVersion);
            Assert.Contains("This enum is obsolete.", node.Comment);
        }

        [Fact]
        public void NodeSavedToXmlLoadsBack()
        {
            var node = new MethodNodeInfo(typeof(ITedsCalibration).GetMethod(nameof(ITedsCalibration.ApplyToSensitivity)));
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Node");
                // The node writes its contents inside the enclosing Node element, so LoadFromXml
                // below is handed that element, the document root.
                node.WriteToXml(writer, true, false);
                writer.WriteEndElement();
            }
            var doc = new XmlDocument();
            doc.LoadXml(text.ToString());

            var loaded = NodeInfo.LoadFromXml(doc.DocumentElement);

            Assert.IsType<MethodNodeInfo>(loaded);
            Assert.Equal(node.Name, loaded.Name);
            Assert.Equal(typeof(void), loaded.ObjectType);
            // The parameter types come back from the XML as Type objects, in declaration order.
            Assert.Equal(new[] { typeof(ITedsData), typeof(InputChannelIndex) }, loaded.ParameterTypes);
            Assert.Equal("ApplyToSensitivity(data, InputChannelIndex.ch)", loaded.GetSampleString());
            Assert.False(loaded.IsObsolete);
            Assert.Contains("Applies the TEDS data", loaded.Comment);
            // Comparing the whole comment with the original shows the doc text survives the XML
            // round trip unchanged.
            Assert.Equal(node.Comment, loaded.Comment);
            Assert.True(loaded.Equals(node));
            doc.LoadXml("<Nodes><Node><PropertyNodeInfo IsObsolete=\"False\" Comment=\"\" Name=\"Public Property Count\" Type=\"System.Int32\" /></Node>" +
                "<Node><PropertyNodeInfo IsObsolete=\"False\" Comment=\"\" Name=\"Public Property Title\" Type=\"System.String\" /></Node></Nodes>");
            // Two property nodes that differ in name and type must not compare equal.
            Assert.False(NodeInfo.LoadFromXml(doc.DocumentElement.ChildNodes[0]).Equals(NodeInfo.LoadFromXml(doc.DocumentElement.ChildNodes[1])));
            // An element holding no node-info child gives null, not an exception.
            Assert.Null(NodeInfo.LoadFromXml(doc.CreateElement("Empty")));
        }
    }
}
