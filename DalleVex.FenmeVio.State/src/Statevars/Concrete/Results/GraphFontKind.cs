/*
 * Holds a graph font as seven scalar children and turns a change in any of them into a single
 * FontChanged event. Listeners therefore rebuild the font from all the current values instead of
 * tracking each field separately.
 */
using System;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A font of a graph (its title's): name, size in whole points, style and color (ARGB).
    /// <see cref="FontChanged"/> tells any change of them.
    /// </summary>
    public class GraphFontKind : ContainerKind
    {
        public GraphFontKind(string name = "GraphFont", string fontName = "Microsoft Sans Serif", int size = 9, bool bold = false)
            : base(name)
        {
            FontName = Add(new StringKind("FontName", fontName));
            Size = Add(new IntKind("Size", size, 1));
            Bold = Add(new BoolKind("Bold", bold));
            Italic = Add(new BoolKind("Italic"));
            Underline = Add(new BoolKind("Underline"));
            Strikeout = Add(new BoolKind("Strikeout"));
            // Written in full because inside this class the name Color refers to the property, not
            // the System.Drawing type.
            Color = Add(new IntKind("Color", System.Drawing.Color.Black.ToArgb()));
            FontName.ValueChanged += OnFontChanged;
            Size.ValueChanged += OnFontChanged;
            Bold.ValueChanged += OnFontChanged;
            Italic.ValueChanged += OnFontChanged;
            Underline.ValueChanged += OnFontChanged;
            Strikeout.ValueChanged += OnFontChanged;
            Color.ValueChanged += OnFontChanged;
        }

        public StringKind FontName { get; }

        public IntKind Size { get; }

        public BoolKind Bold { get; }

        public BoolKind Italic { get; }

        public BoolKind Underline { get; }

        public BoolKind Strikeout { get; }

        /// <summary>The font's color as ARGB.</summary>
        public IntKind Color { get; }

        public event EventHandler FontChanged;

        private void OnFontChanged(object sender, EventArgs e)
        {
            // The sender is this font, not the child that changed, and the args are empty, so
            // handlers must re-read every property.
            FontChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
