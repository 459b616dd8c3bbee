using System.Collections.Generic;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the last run of a PESQ or POLQA measurement acquired, by the data type and index of the
    /// result's channel: the waveforms, the factors that scale them to the reference, and where
    /// the signal dropped out. Running state: it is not written to the project.
    /// </summary>
    public class PerceptualAcquisitions
    {
        private readonly Dictionary<(DataType, int), OmDataChannelCollection> _waveforms = new Dictionary<(DataType, int), OmDataChannelCollection>();
        private readonly Dictionary<(DataType, int), double[]> _scaling = new Dictionary<(DataType, int), double[]>();
        private readonly Dictionary<(DataType, int), (double[][] start, double[][] end)> _dropouts = new Dictionary<(DataType, int), (double[][], double[][])>();

        /// <summary>Keeps what a run acquired for one result channel; each channel's dropouts as start and end times.</summary>
        public void Store(DataType dataType, int dataIndex, OmDataChannelCollection waveforms, double[] scalingFactors, double[][] dropStart, double[][] dropEnd)
        {
            _waveforms[(dataType, dataIndex)] = waveforms;
            _scaling[(dataType, dataIndex)] = scalingFactors;
            _dropouts[(dataType, dataIndex)] = (dropStart, dropEnd);
        }

        /// <summary>Forgets what earlier runs acquired.</summary>
        public void Clear()
        {
            _waveforms.Clear();
            _scaling.Clear();
            _dropouts.Clear();
        }

        public OmDataChannelCollection Waveforms(DataType dataType, int dataIndex)
        {
            return _waveforms.TryGetValue((dataType, dataIndex), out OmDataChannelCollection waveforms) ? waveforms : null;
        }

        public double[] ScalingFactors(DataType dataType, int dataIndex)
        {
            return _scaling.TryGetValue((dataType, dataIndex), out double[] factors) ? factors : null;
        }

        public bool Dropouts(DataType dataType, int dataIndex, out double[][] start, out double[][] end)
        {
            bool found = _dropouts.TryGetValue((dataType, dataIndex), out var dropouts) && dropouts.start != null;
            start = found ? dropouts.start : null;
            end = found ? dropouts.end : null;
            return found;
        }
    }
}
