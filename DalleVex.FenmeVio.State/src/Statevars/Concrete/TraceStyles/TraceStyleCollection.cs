using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The project's trace style cycles: a result whose data sets repeat draws its n-th cycle with
    /// the n-th list (taking the lists from the start again past the end). A new project has the
    /// default cycles. In the project XML (and a trace style cycles file) it is a
    /// TraceStylesCollection element with the lists under TraceStylesCycles.
    /// </summary>
    public class TraceStyleCollection : ListKind<TraceStyleList>
    {
        public const string ElementName = "TraceStylesCollection";

        public TraceStyleCollection()
            : base(ElementName, name => new TraceStyleList(DefaultStyleCycleCollection.Defaults[0]))
        {
            AddRange(DefaultStyleCycleCollection.Defaults.Select(styles => new TraceStyleList(styles)).ToList());
        }

        public override string XmlTag
        {
            get { return ElementName; }
        }

        public override string ItemsElementName
        {
            get { return "TraceStylesCycles"; }
        }

        /// <summary>The style of a channel in a cycle; both wrap around past the end.</summary>
        public TraceStyle GetStyle(int cycleIndex, int channel)
        {
            TraceStyleList list = this[((cycleIndex % Length) + Length) % Length];
            return list.GetTraceStyle(((channel % TraceStyleList.StyleCount) + TraceStyleList.StyleCount) % TraceStyleList.StyleCount);
        }

        public void SetColor(Color color, TraceStyleList list, int styleIndex)
        {
            list[styleIndex].Value = new TraceStyle(list.GetTraceStyle(styleIndex), color);
        }

        public void SetLineStyle(DashStyle lineStyle, TraceStyleList list, int styleIndex)
        {
            list[styleIndex].Value = new TraceStyle(list.GetTraceStyle(styleIndex), lineStyle);
        }

        public void SetLineWidth(int lineWidth, TraceStyleList list, int styleIndex)
        {
            list[styleIndex].Value = new TraceStyle(list.GetTraceStyle(styleIndex), lineWidth);
        }

        /// <summary>Gives cycle <paramref name="cycleIndex"/> the default styles of the same position (wrapping around the defaults).</summary>
        public void Reset(int cycleIndex, List<List<TraceStyle>> defaults)
        {
            ChangeBatch.Commit(this[cycleIndex].MakeChanges(defaults[cycleIndex % defaults.Count]));
        }

        /// <summary>The styles of every cycle, to be given back later to <see cref="ResetList"/> or compared with <see cref="EqualsList"/>.</summary>
        public List<List<TraceStyle>> GetTraceStyles()
        {
            return Items.Select(list => list.GetStyles()).ToList();
        }

        /// <summary>Puts back the cycles of a list that <see cref="GetTraceStyles"/> gave: as many cycles, with those styles.</summary>
        public void ResetList(List<List<TraceStyle>> styles)
        {
            using (ChangeBatch.Open())
            {
                if (Length > styles.Count)
                    RemoveRange(Items.Skip(styles.Count).ToList());
                while (Length < styles.Count)
                    Add(new TraceStyleList(styles[Length]));
                for (int i = 0; i < styles.Count; i++)
                    ChangeBatch.Commit(this[i].MakeChanges(styles[i]));
            }
        }

        /// <summary>Whether the cycles hold exactly the styles of <paramref name="styles"/>.</summary>
        public bool EqualsList(List<List<TraceStyle>> styles)
        {
            return styles != null && styles.Count == Length
                && styles.Select((list, i) => list.SequenceEqual(this[i].GetStyles())).All(equal => equal);
        }
    }
}
