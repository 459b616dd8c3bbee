using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The metadata log of a metadata recorder: the readings of the digital input's metadata, with the fields it shows.</summary>
    public class MetadataResultKind : DataResultConfigKind
    {
        public MetadataResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            MetadataFields = Add(new MetadataFieldsArray());
        }

        /// <summary>The fields the log shows, one per graph channel.</summary>
        public MetadataFieldsArray MetadataFields { get; }
    }
}
