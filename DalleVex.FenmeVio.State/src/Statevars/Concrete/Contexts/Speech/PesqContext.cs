using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a PESQ measurement: the reference speech signal, played by the generator
    /// and scored against what comes back, and what the last run acquired.
    /// </summary>
    [MeasurementContext(MeasurementType.Pesq)]
    public class PesqContext : PesqContextBase
    {
        public PesqContext()
        {
            // The speech is scored on PCM: a recording holds no encoded stream.
            AddRecordFileSettings(false);
        }

        /// <summary>The factors that scaled a run's acquired waveforms, per channel.</summary>
        public class AcquisitionScalingFactorData
        {
            public double[] acqScalingFactors;
        }

        /// <summary>Where a run's signal dropped out, per channel (start and end times).</summary>
        public class DropoutData
        {
            public double[][] dropStart;
            public double[][] dropEnd;
        }

        /// <summary>What the last run acquired.</summary>
        public PerceptualAcquisitions Acquisitions { get; } = new PerceptualAcquisitions();

        /// <summary>The names of the reference signals the generator offers.</summary>
        public string[] WaveformNames
        {
            get { return Generator.WaveformNames; }
        }

        /// <summary>The analysis mode a reference signal at <paramref name="sampleRate"/> is scored in: narrowband near 8 kHz (1%), else wideband.</summary>
        public static PesqAnalysisMode GetAnalysisMode(double sampleRate)
        {
            return Math.Abs(sampleRate - 8000) <= 8000 * 0.01 ? PesqAnalysisMode.Narrowband : PesqAnalysisMode.Wideband;
        }

        /// <summary>Chooses the reference: a built-in signal (<paramref name="handle"/> null) or a waveform file (User); the generator plays it.</summary>
        public void SelectSignal(PesqSignalType type, BlobHandle handle)
        {
            using (ChangeBatch.Open())
            {
                ChangeBatch.Commit(new ScalarChange(Settings.SignalType, handle != null ? PesqSignalType.User : type), new ScalarChange(Settings.ReferenceFileHandle, handle));
                Generator.SelectSignal(type, handle);
            }
        }

        /// <summary>Adds a waveform file to the project's blobs and makes it the reference.</summary>
        public void LoadSignalFromFile(string fileName)
        {
            BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Wave);
            SelectSignal(PesqSignalType.User, handle);
        }

        public OmDataChannelCollection GetAcquiredWaveforms(DataType dataType, int dataIndex)
        {
            return Acquisitions.Waveforms(dataType, dataIndex);
        }

        public AcquisitionScalingFactorData GetAcquisitionScalingFactor(DataType dataType, int dataIndex)
        {
            double[] factors = Acquisitions.ScalingFactors(dataType, dataIndex);
            return factors == null ? null : new AcquisitionScalingFactorData { acqScalingFactors = factors };
        }

        /// <summary>Where the signal dropped out in a result channel's acquisition, or null when nothing was acquired.</summary>
        public DropoutData GetDropouts(DataType dataType, int dataIndex)
        {
            return Acquisitions.Dropouts(dataType, dataIndex, out double[][] start, out double[][] end) ? new DropoutData { dropStart = start, dropEnd = end } : null;
        }
    }
}
