using System;

namespace DalleVex.CustomProcessing
{
    [Serializable]
    public struct TelviRixInputDataInfo
    {
        /// <summary>
        /// Number of channels this data set contributes to the flattened channel arrays.
        /// </summary>
        public readonly int NumChs;
        public readonly string DataSet;

        public TelviRixInputDataInfo(int numChs, string dataSet)
        {
            NumChs = numChs;
            DataSet = dataSet;
        }
    }

    [Serializable]
    public class TelviRixInputXyData : TelviRixXyData
    {
        /// <summary>
        /// Returns the data channel index into the <see cref="XValues"/> and <see cref="YValues"/> for the requested dataSet and channel.
        /// </summary>
        public int GetDataChannelIndex(int ch, string dataSet)
        {
            // Channels of all data sets are laid end to end; with sets of 2 and 3 channels,
            // channel 1 of the second set is index 3.
            int idx = 0;
            for (int i = 0; i < _dataInfos.Length; ++i)
            {
                if (string.Compare(_dataInfos[i].DataSet, dataSet, StringComparison.InvariantCultureIgnoreCase) == 0)
                    return idx + ch;
                idx += _dataInfos[i].NumChs;
            }
            // -1 when no data set matches the name.
            return -1;
        }

        /// <summary>
        /// Returns the data channel for the requested data channel index for the requested dataset.
        /// </summary>
        public int GetDataChannel(int index)
        {
            for (int i = 0; i < _dataInfos.Length; ++i)
            {
                // index has been reduced by the channel counts of earlier sets, so this is the
                // channel within the set.
                if (index < _dataInfos[i].NumChs)
                    return index;

                index -= _dataInfos[i].NumChs;
            }

            return -1;
        }

        /// <summary>
        /// Returns the data set for the requested data channel index.
        /// </summary>
        public string GetDataSet(int index)
        {
            for (int i = 0; i < _dataInfos.Length; ++i)
            {
                if (index < _dataInfos[i].NumChs)
                    return _dataInfos[i].DataSet;

                index -= _dataInfos[i].NumChs;
            }
            return string.Empty;
        }

        public TelviRixInputXyData(string dataSet, double[][] xValues, string xUnit, double[][] yValues, string yUnit, string[] channelNames = null, TelviRixInputDataInfo[] dataInfos = null)
            : base(xValues, xUnit, yValues, yUnit, channelNames)
        {
            DataSet = dataSet;
            // Without dataInfos the whole input is treated as one data set with one channel per X
            // array; xValues must not be null here.
            _dataInfos = dataInfos == null ? new TelviRixInputDataInfo[] { new TelviRixInputDataInfo(xValues.Length, dataSet) } : dataInfos;
        }

        public readonly string DataSet;
        readonly TelviRixInputDataInfo[] _dataInfos;
    }
}
