using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>Whether a setting of the project changed since the project was read, saved or made.</summary>
        public bool IsProjectModified { get; private set; }

        public void ClearProjectModifiedFlag()
        {
            IsProjectModified = false;
        }

        /// <summary>
        /// Brings the project's settings back to those of a new project (one signal path with its
        /// setup, no steps, no variables), as one transaction. Running state is kept.
        /// </summary>
        public void ResetStatebase()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement(StatebaseEnvelopeElement);
            document.AppendChild(envelope);
            using (var fresh = new CoronaKind())
                fresh.SerializeToXml(envelope);
            var changes = new List<StatebaseChange>();
            Statebase.DeserializeFromXml(envelope.FirstChild, changes);
            CommitMultipleChanges(changes);
            ShowActiveMeasurementOfProject();
            ClearProjectModifiedFlag();
        }

        private void OnBatchCompleted(IReadOnlyCollection<object> sources)
        {
            TrackMonitorReadings(sources);
            if (!IsProjectModified && sources.OfType<Kind>().Any(IsProjectSetting))
                IsProjectModified = true;
        }

        /// <summary>Whether a kind is a saved setting of the open project (in the tree, not running state).</summary>
        private bool IsProjectSetting(Kind kind)
        {
            if (!kind.IsDescendant(Statebase))
                return false;
            for (Kind k = kind; k.Parent != null; k = k.Parent)
            {
                if (k.Parent is ContainerKind container && container.IsTransient(k))
                    return false;
            }
            return true;
        }
    }
}
