using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a POLQA measurement: the reference speech signal, played by the generator
    /// and scored against what comes back, and what the last run acquired.
    /// </summary>
    [MeasurementContext(MeasurementType.Polqa)]
    public class PolqaContext : PolqaContextBase
    {
        public PolqaContext()
        {
            // The speech is scored on PCM: a recording holds no encoded stream.
            AddRecordFileSettings(false);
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

        /// <summary>The analysis mode a reference signal at <paramref name="sampleRate"/> is scored in: narrowband up to 8 kHz, wideband up to 16 kHz, else super-wideband.</summary>
        public static PolqaAnalysisMode GetDefaultAnalysisMode(double sampleRate)
        {
            if (sampleRate <= 8000 * 1.01)
                return PolqaAnalysisMode.Narrowband;
            return sampleRate <= 16000 * 1.01 ? PolqaAnalysisMode.Wideband : PolqaAnalysisMode.SuperWideband;
        }

        /// <summary>Chooses the reference: a built-in signal (<paramref name="handle"/> null) or a reference file; the generator plays it.</summary>
        public void SelectSignal(PolqaSignalType type, BlobHandle handle)
        {
            using (ChangeBatch.Open())
            {
                ChangeBatch.Commit(new ScalarChange(Settings.RefSignalType, handle != null ? PolqaSignalType.PolqaSignalReferenceFile : type), new ScalarChange(Settings.ReferenceFileHandle, handle));
                Generator.SelectSignal(type, handle);
            }
        }

        /// <summary>Adds a waveform file to the project's blobs and makes it the reference.</summary>
        public void LoadSignalFromFile(string fileName)
        {
            BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.PolqaReferenceFile);
            SelectSignal(PolqaSignalType.PolqaSignalReferenceFile, handle);
        }

        public OmDataChannelCollection GetAcquiredWaveforms(DataType dataType, int dataIndex)
        {
            return Acquisitions.Waveforms(dataType, dataIndex);
        }

        public PesqContext.AcquisitionScalingFactorData GetAcquisitionScalingFactor(DataType dataType, int dataIndex)
        {
            double[] factors = Acquisitions.ScalingFactors(dataType, dataIndex);
            return factors == null ? null : new PesqContext.AcquisitionScalingFactorData { acqScalingFactors = factors };
        }

        /// <summary>Where the signal dropped out in a result channel's acquisition, or null when nothing was acquired.</summary>
        public DropoutData GetDropouts(DataType dataType, int dataIndex)
        {
            return Acquisitions.Dropouts(dataType, dataIndex, out double[][] start, out double[][] end) ? new DropoutData { dropStart = start, dropEnd = end } : null;
        }
    }
}
