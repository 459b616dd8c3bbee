/*
 * Checks the trace style collection of the state manager. Edits to a style list must raise its
 * change event and survive a write and read of the project XML unchanged. Cycle and style indices
 * must wrap around, and the collection must reset to its defaults or to a snapshot. Each test
 * starts from a freshly initialized manager. Write serializes the whole manager into a throwaway
 * envelope, so two writes can be compared as text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class TraceStyleKindsTests
    {
        public TraceStyleKindsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Read through the manager on every use, because Initialize replaces the instance; a
        /// cached collection would still point at the state from before the reinitialize in the
        /// first test.
        /// </summary>
        private static TraceStyleCollection Styles => OmManager.Instance.Statebase.TraceStyleCollection;

        [Fact]
        public void ChangedStylesNotifyAndRoundTripThroughTheProjectXml()
        {
            int changes = 0;
            Styles[1].TraceStyleChanged += (s, e) => changes++;

            Styles.SetColor(Color.Orange, Styles[1], 3);
            Styles.SetLineWidth(3, Styles[1], 3);
            string written = Write();

            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            // The envelope's first child is the element SerializeToXml added, so reading starts
            // where writing put its data.
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            // The count of 2 is one event per setter call; the handler was attached to the list
            // from before the reinitialize.
            Assert.Equal(2, changes);
            Assert.NotNull(document.SelectSingleNode("//TraceStylesCollection/TraceStylesCycles/TraceStylesList/TraceStyle/Color"));
            // A second write must give the same text, so reading restored everything the writer
            // emits.
            Assert.Equal(written, Write());
            Assert.Equal(Color.Orange.ToArgb(), Styles.GetStyle(1, 3).Color.ToArgb());
            Assert.Equal(3, Styles.GetStyle(1, 3).LineWidth);
            Assert.True(Styles.GetStyle(1, 3).CustomStyle);
            // Dash is never set here; the line style of cycle 1, style 3 is expected to keep that
            // value through the round trip.
            Assert.Equal(DashStyle.Dash, Styles.GetStyle(1, 3).LineStyle);
        }

        [Fact]
        public void CyclesAndChannelsWrapAroundAndResetToTheDefaults()
        {
            int cycles = Styles.Length;
            Assert.Equal(DefaultStyleCycleCollection.Defaults.Count, cycles);
            // Both indices wrap: cycle index Length maps back to 0, and style index StyleCount + 2
            // maps to 2.
            Assert.Equal(Styles.GetStyle(0, 2), Styles.GetStyle(cycles, TraceStyleList.StyleCount + 2));
            Assert.Equal(Styles[0].GetColor(1), OmManager.Instance.Statebase.TraceStyleList.GetColor(1));

            var saved = Styles.GetTraceStyles();
            Styles.SetLineStyle(DashStyle.DashDotDot, Styles[2], 0);
            Styles.Add(new TraceStyleList(DefaultStyleCycleCollection.Defaults[0]));
            // This needs the snapshot not to follow the edits: one list's line style was changed
            // and an extra cycle was appended.
            Assert.False(Styles.EqualsList(saved));

            // Restores only cycle 2 from the defaults, so its style 0 goes back to Dot.
            Styles.Reset(2, DefaultStyleCycleCollection.Defaults);
            Assert.Equal(DashStyle.Dot, Styles.GetStyle(2, 0).LineStyle);

            // Restores the whole snapshot, which also drops the appended cycle, so Length returns
            // to its first value.
            Styles.ResetList(saved);
            Assert.True(Styles.EqualsList(saved));
            Assert.Equal(cycles, Styles.Length);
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
