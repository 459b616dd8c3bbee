using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived XY result: its source normalized to (or inverted about) a reference value.</summary>
    public class NormalizedResultKind : DataResultConfigKind
    {
        public NormalizedResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Mode = Add(new EnumKind<NormalizationMode>("Mode", NormalizationMode.Normalize));
            RefValue = Add(new DoubleKind("RefValue", Graph.DataAxis.Minimum.Unit, 0, Graph.DataAxis.DisplayUnit));
        }

        public EnumKind<NormalizationMode> Mode { get; }

        /// <summary>The value the source is normalized to, in the data axis's unit.</summary>
        public DoubleKind RefValue { get; }
    }
}
