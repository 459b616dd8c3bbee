using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One trace style cycle: the style of each channel's trace, by channel. In the project XML it
    /// is a TraceStylesList element holding one TraceStyle element per channel, in order.
    /// </summary>
    public class TraceStyleList : ContainerKind
    {
        /// <summary>The number of styles in a cycle: one per channel a result can show.</summary>
        public const int StyleCount = 16;

        public const string ElementName = "TraceStylesList";

        private readonly CustomKind<TraceStyle>[] _styles = new CustomKind<TraceStyle>[StyleCount];

        public TraceStyleList(IList<TraceStyle> styles)
            : base(ElementName)
        {
            for (int i = 0; i < StyleCount; i++)
            {
                _styles[i] = Add(new CustomKind<TraceStyle>("TraceStyle_" + i, styles[i]));
                _styles[i].ValueChanged += (s, e) => TraceStyleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when the style of a channel changes.</summary>
        public event EventHandler TraceStyleChanged;

        public override string XmlTag
        {
            get { return ElementName; }
        }

        /// <summary>The number of styles in the list.</summary>
        public int Length => StyleCount;

        /// <summary>The style of a channel, as a kind.</summary>
        public CustomKind<TraceStyle> this[int channel]
        {
            get { return _styles[channel]; }
        }

        public TraceStyle GetTraceStyle(int styleIndex)
        {
            return _styles[styleIndex].Value;
        }

        /// <summary>The colour of a channel's trace; channels past the cycle's end take the styles from the start again.</summary>
        public Color GetColor(int channel)
        {
            return _styles[((channel % StyleCount) + StyleCount) % StyleCount].Value.Color;
        }

        /// <summary>The styles of the cycle, by channel.</summary>
        public List<TraceStyle> GetStyles()
        {
            return _styles.Select(s => s.Value).ToList();
        }

        /// <summary>The changes that give the cycle the styles of <paramref name="styles"/> (by channel).</summary>
        public IEnumerable<StatebaseChange> MakeChanges(IList<TraceStyle> styles)
        {
            return _styles.Select((s, i) => (StatebaseChange)new ScalarChange(s, styles[i])).ToList();
        }

        protected override void WriteContent(XmlElement element, XmlProtectedDocument document)
        {
            foreach (CustomKind<TraceStyle> style in _styles)
                style.Value.SerializeToXml(element);
        }

        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            XmlNodeList styles = node.SelectNodes(TraceStyle.ElementName);
            for (int i = 0; i < StyleCount && i < styles.Count; i++)
                changes.Add(new ScalarChange(_styles[i], TraceStyle.DeserializeFromXml((XmlElement)styles[i])));
        }
    }
}
