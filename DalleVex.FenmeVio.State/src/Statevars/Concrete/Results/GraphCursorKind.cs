using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A cursor of a result's graph: the trace it sits on (<see cref="DataInfo"/>), where it sits,
    /// and how it is drawn. A graph has a primary and a secondary cursor; with a right axis the
    /// cursor of the right result's graph takes over while it is <see cref="CursorActive"/>.
    /// </summary>
    public class GraphCursorKind : ContainerKind
    {
        /// <summary>How a cursor is drawn until the user picks a colour, line style or width.</summary>
        public static readonly TraceStyle DefaultCursorStyle = new TraceStyle(Color.Green, DashStyle.Solid, 1);

        public GraphCursorKind(string name, GraphKind graph)
            : base(name)
        {
            DisplayUnitX = graph.XAxis.DisplayUnit;
            DisplayUnitY = graph.DataAxis.DisplayUnit;
            CursorActive = Add(new BoolKind("CursorActive"));
            DataInfo = Add(ResultValueKinds.DataChannelInfo("DataInfo"));
            XValue = Add(new DoubleKind("XValue", graph.XAxis.Minimum.Unit, double.NaN, DisplayUnitX));
            YValue = Add(new DoubleKind("YValue", graph.DataAxis.Minimum.Unit, double.NaN, DisplayUnitY));
            Style = Add(ResultValueKinds.TraceStyle("Style", DefaultCursorStyle));
            AutoColor = Add(new BoolKind("AutoColor", true));
            Visible = Add(new BoolKind("Visible", true));
            Label = Add(new StringKind("Label"));
            ShowLabel = Add(new BoolKind("ShowLabel", true));
            Shape = Add(new EnumKind<CursorShape>("Shape"));
            VertGraticule = Add(new EnumKind<Graticule>("VertGraticule", Graticule.None));
            HorizGraticule = Add(new EnumKind<Graticule>("HorizGraticule", Graticule.None));
            Selected = Add(new BoolKind("Selected"));
        }

        /// <summary>Whether the cursor belongs to the right axis: it is on the graph of a secondary result.</summary>
        public bool IsRightAxis
        {
            get { return FindAncestor<ResultKindBase>()?.IsSecondary ?? false; }
        }

        /// <summary>The unit of the graph's x axis, which the cursor's x value is shown in.</summary>
        public IEnumKind_ReadWrite<Unit> DisplayUnitX { get; }

        /// <summary>The unit of the graph's data axis, which the cursor's y value is shown in.</summary>
        public IEnumKind_ReadWrite<Unit> DisplayUnitY { get; }

        /// <summary>Whether this cursor, rather than the one of the other axis, is the one in use.</summary>
        public BoolKind CursorActive { get; }

        /// <summary>The trace the cursor is attached to; <see cref="DataChannelInfo.None"/> while detached.</summary>
        public CustomKind<DataChannelInfo> DataInfo { get; }

        public DoubleKind XValue { get; }

        public DoubleKind YValue { get; }

        public CustomKind<TraceStyle> Style { get; }

        /// <summary>Whether the cursor takes the colour of the trace it is attached to.</summary>
        public BoolKind AutoColor { get; }

        public BoolKind Visible { get; }

        public StringKind Label { get; }

        public BoolKind ShowLabel { get; }

        public EnumKind<CursorShape> Shape { get; }

        public EnumKind<Graticule> VertGraticule { get; }

        public EnumKind<Graticule> HorizGraticule { get; }

        public BoolKind Selected { get; }

        /// <summary>Gives the cursor a colour; it follows its trace's colour again when the colour is the trace's own.</summary>
        public void SetColor(Color color, bool isTraceColor)
        {
            ChangeBatch.Commit(new ScalarChange(Style, new TraceStyle(Style.Value, color)), new ScalarChange(AutoColor, isTraceColor));
        }

        public void SetLineStyle(DashStyle lineStyle)
        {
            Style.Value = new TraceStyle(Style.Value, lineStyle);
        }

        public void SetLineWidth(int lineWidth)
        {
            Style.Value = new TraceStyle(Style.Value, lineWidth);
        }

        /// <summary>Sets how the cursor is drawn back to the defaults, in one change; where it sits stays.</summary>
        public void Reset()
        {
            ChangeBatch.Commit(new ScalarKind[] { Style, AutoColor, Shape, ShowLabel, VertGraticule, HorizGraticule }.Select(k => k.MakeResetChange()));
        }
    }
}
