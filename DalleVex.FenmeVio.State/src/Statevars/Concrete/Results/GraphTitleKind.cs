using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The title of a graph (the GraphTitle element): whether it is shown, its alignment and its font; its text is the result's name.</summary>
    public class GraphTitleKind : ContainerKind
    {
        public GraphTitleKind(bool hasTitle = true)
            : base("GraphTitle")
        {
            HasTitle = hasTitle;
            Visible = Add(new BoolKind("Visible", hasTitle));
            Alignment = Add(new EnumKind<TitleAlignment>("Alignment", TitleAlignment.Center));
            Font = Add(new GraphFontKind("Font", "Microsoft Sans Serif", 10, true));
        }

        public BoolKind Visible { get; }

        public EnumKind<TitleAlignment> Alignment { get; }

        public GraphFontKind Font { get; }

        /// <summary>Whether the graph shows a title at all (a table shows none).</summary>
        public bool HasTitle { get; }
    }
}
