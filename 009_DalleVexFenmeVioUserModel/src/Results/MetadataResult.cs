using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.DigitalMetaData;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The metadata log of a metadata recorder: the metadata readings of the digital input over the
    /// run, shown as the chosen fields (one per graph channel) against time.
    /// </summary>
    public class MetadataResult : AppendedGraphResultBase
    {
        private readonly MetadataResultKind _kind;

        public MetadataResult(ResultParameters resultParameters, MetadataResultKind kind)
            : base(resultParameters, kind)
        {
            _kind = kind;
        }

        public override HelpContextId HelpId => HelpContextId.MetadataLog;

        /// <summary>A metadata log has no limit curves.</summary>
        public override GraphLimit LowerLimitInternal => null;

        public override GraphLimit UpperLimitInternal => null;

        /// <summary>The fields the log shows, one per graph channel (an empty slot holds null).</summary>
        public MetadataFieldsArray MetadataFields => _kind.MetadataFields;

        /// <summary>The metadata readings of the last run (no XY data), or null before one.</summary>
        public override DalleVex.Om.Common.Data LatestReading => _kind.Data.Value;

        /// <summary>The readings of the last run, or null before one.</summary>
        public MetaDataResults Data => LatestReading as MetaDataResults;

        /// <summary>
        /// A row per reading from <paramref name="row"/> on: its time in seconds from the recording's start, then the
        /// value of each chosen field as text.
        /// </summary>
        public override object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            MetaDataResults data = Data;
            if (data == null || data.Count == 0)
                return new object[0, 0];
            MetadataField[] fields = Enumerable.Range(0, MetadataFields.Length)
                .Select(i => MetadataFields[i].Field.Value)
                .OfType<MetadataField>()
                .ToArray();
            int count = rowCount < 0 ? Math.Max(0, data.Count - row) : Math.Min(rowCount, Math.Max(0, data.Count - row));
            var values = new object[count, fields.Length + 1];
            for (int r = 0; r < count; r++)
            {
                DigitalMetaDataReading reading = data[row + r];
                values[r, 0] = reading.Timestamp;
                for (int f = 0; f < fields.Length; f++)
                    values[r, f + 1] = reading.GetDecodedValue(fields[f]);
            }
            return values;
        }
    }
}
