using System;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// Names one set of a result's data: its type and its index among sets of that type (the
    /// acquisition number, counted from 0). <see cref="All"/> stands for every set and
    /// <see cref="None"/> for none.
    /// </summary>
    public sealed class DataSet : IEquatable<DataSet>
    {
        private const int AllIndex = -1;
        private const int NoneIndex = -2;

        public static readonly DataSet All = new DataSet(DataType.Measured, AllIndex);

        public static readonly DataSet None = new DataSet(DataType.Measured, NoneIndex);

        /// <summary>The first measured set.</summary>
        public static readonly DataSet Default = new DataSet(DataType.Measured, 0);

        public DataSet(DataType dataType, int dataIndex = 0)
        {
            DataType = dataType;
            DataIndex = dataIndex;
        }

        public DataType DataType { get; }

        public int DataIndex { get; }

        public bool IsAll
        {
            get { return DataIndex == AllIndex; }
        }

        public bool IsNone
        {
            get { return DataIndex == NoneIndex; }
        }

        /// <summary>The set's display name: its type and number, e.g. "Measured 2".</summary>
        public string Name
        {
            get
            {
                if (IsAll)
                    return ResourceService.GetString(OmText.AllDataSets);
                if (IsNone)
                    return ResourceService.GetString(OmText.NoDataSet);
                return ResourceService.GetString(DataType) + " " + (DataIndex + 1);
            }
        }

        /// <summary>Whether this set and <paramref name="other"/> name the same data; All matches every set but None.</summary>
        public bool Matches(DataSet other)
        {
            if (other == null || IsNone || other.IsNone)
                return false;
            return IsAll || other.IsAll || Equals(other);
        }

        /// <summary>Whether this set names the data of <paramref name="dataType"/> with <paramref name="dataIndex"/> (see <see cref="Matches(DataSet)"/>).</summary>
        public bool Matches(DataType dataType, int dataIndex)
        {
            return Matches(new DataSet(dataType, dataIndex));
        }

        public bool Equals(DataSet other)
        {
            return other != null && DataType == other.DataType && DataIndex == other.DataIndex;
        }

        public override bool Equals(object obj) => Equals(obj as DataSet);

        public override int GetHashCode() => ((int)DataType * 397) ^ DataIndex;

        public override string ToString() => Name;
    }
}
