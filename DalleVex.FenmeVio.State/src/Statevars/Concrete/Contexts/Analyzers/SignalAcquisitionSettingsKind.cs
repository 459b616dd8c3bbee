using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a signal acquisition: a triggered acquisition, averaged.</summary>
    public class SignalAcquisitionSettingsKind : TriggeredAcquisitionSettingsKind
    {
        public SignalAcquisitionSettingsKind(IAPxPropertySetContainer customProcessing = null, IAPxPropertySetContainer customGenerator = null)
            : base(customProcessing: customProcessing)
        {
            Averages = Add(new IntKind("Averages", 1, 1));
            if (customGenerator != null)
                CustomGeneratorProperties = Add(new CustomProcessingPropertySetKind("CustomGeneratorProperties", customGenerator));
        }

        public IntKind Averages { get; }

        /// <summary>The settings of the custom generator plug-in the acquisition plays, or null without one (SignalAnalyzerGenerator).</summary>
        public CustomProcessingPropertySetKind CustomGeneratorProperties { get; }
    }
}
