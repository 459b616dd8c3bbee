using System;
using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MultitoneGenerator
    {
        internal readonly IMultitoneGenerator Instance;
        internal MultitoneGenerator(IMultitoneGenerator instance)
        {
            this.Instance = instance;
        }
        #region IMultitoneGenerator Interface
        public MultitoneGeneratorType Type
        {
            get
            {
                return Instance.Type;
            }
        }

        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }

        public string[] MultitoneSignalNames
        {
            get
            {
                return Instance.MultitoneSignalNames;
            }
        }

        public string MultitoneSignal
        {
            get
            {
                return Instance.MultitoneSignal;
            }
            set
            {
                Instance.MultitoneSignal = value;
            }
        }

        public MultitoneSignalDefinition MultitoneSignalDefinition
        {
            get
            {
                return new MultitoneSignalDefinition(Instance.MultitoneSignalDefinition);
            }
        }

        public void LoadMultitoneSignalFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadMultitoneSignalFile(fileName, replaceIfExists);
        }
        #endregion // IMultitoneGenerator Interface


        #region IArbitraryGenerator Interface
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return new WaveformFileSettings(Instance.WaveformFileSettings);
            }
        }

        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }
        #endregion // IArbitraryGenerator Interface

        #region IGenerator Interface
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        #endregion // IGenerator Interface


        #region IWaveformGenerator Interface
        public string Waveform
        {
            get
            {
                return Instance.Waveform;
            }
            set
            {
                Instance.Waveform = value;
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return Instance.WaveformNames;
            }
        }
        #endregion // IWaveformGenerator Interface


        #region IGeneratorChannelAssignments Interface
        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return Instance.GetOutputChannelAssignment(ch);
        }

        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            Instance.SetOutputChannelAssignment(ch, assignment);
        }

        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            Instance.ResetChannelAssignments(setting);
        }
        #endregion // IGeneratorChannelAssignments Interface

    }
}
