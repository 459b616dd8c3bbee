using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MultitoneSignalDefinition
    {
        internal readonly IMultitoneSignalDefinition Instance;
        internal MultitoneSignalDefinition(IMultitoneSignalDefinition instance)
        {
            this.Instance = instance;
        }
        #region IMultitoneSignalDefinition Interface
        public string Name
        {
            get
            {
                return Instance.Name;
            }
        }

        public double SampleRate
        {
            get
            {
                return Instance.SampleRate;
            }
        }

        public int Length
        {
            get
            {
                return Instance.Length;
            }
        }

        public bool HasCrosstalkTones
        {
            get
            {
                return Instance.HasCrosstalkTones;
            }
        }

        public double MinFrequency
        {
            get
            {
                return Instance.MinFrequency;
            }
        }

        public double MaxFrequency
        {
            get
            {
                return Instance.MaxFrequency;
            }
        }

        public int NumberOfTones
        {
            get
            {
                return Instance.NumberOfTones;
            }
        }

        public SweepStepType StepType
        {
            get
            {
                return Instance.StepType;
            }
        }

        public double StepSize
        {
            get
            {
                return Instance.StepSize;
            }
        }

        public int[] GetToneBins(int ch)
        {
            return Instance.GetToneBins(ch);
        }

        public double[] GetFrequency(int ch)
        {
            return Instance.GetFrequency(ch);
        }

        public double[] GetAmplitude(int ch)
        {
            return Instance.GetAmplitude(ch);
        }

        public double[] GetAmplitude(int ch, string unit)
        {
            return Instance.GetAmplitude(ch, unit);
        }

        public double[] GetPhase(int ch)
        {
            return Instance.GetPhase(ch);
        }

        public double GetCrestFactor(int ch)
        {
            return Instance.GetCrestFactor(ch);
        }

        public void Export(string fileName)
        {
            Instance.Export(fileName);
        }

        public void ExportWav(string fileName, WavExportBitDepth bitDepth, double durationInSeconds)
        {
            Instance.ExportWav(fileName, bitDepth, durationInSeconds);
        }
        #endregion // IMultitoneSignalDefinition Interface

    }
}
