using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The notes on a graph (the Annotations element, its notes under AnnotationListElements).
    /// <see cref="ItemAdded"/> and <see cref="ItemRemoved"/> tell each note that comes or goes.
    /// </summary>
    public class AnnotationCollectionKind : ListKind<AnnotationKind>
    {
        private List<AnnotationKind> _known = new List<AnnotationKind>();

        public AnnotationCollectionKind()
            : base("Annotations", name => new AnnotationKind())
        {
            ListChanged += OnListChanged;
        }

        public override string XmlTag => "Annotations";

        public event Action<AnnotationKind> ItemAdded;

        public event Action<AnnotationKind> ItemRemoved;

        private void OnListChanged(object sender, EventArgs e)
        {
            List<AnnotationKind> now = Items.ToList();
            List<AnnotationKind> removed = _known.Except(now).ToList();
            List<AnnotationKind> added = now.Except(_known).ToList();
            _known = now;
            foreach (AnnotationKind annotation in removed)
                ItemRemoved?.Invoke(annotation);
            foreach (AnnotationKind annotation in added)
                ItemAdded?.Invoke(annotation);
        }
    }
}
