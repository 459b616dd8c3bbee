using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepGenerator
    {
        internal readonly IContinuousSweepGenerator Instance;

        internal ContinuousSweepGenerator(IContinuousSweepGenerator instance)
        {
            Instance = instance;
        }

        public GenEqSettings EQSettings => new GenEqSettings(Instance.EQSettings);

        public DoubleSetting StartFrequency => new DoubleSetting(((IContinuousSweepMeasurementSettings)Instance).StartFrequency);

        public DoubleSetting StopFrequency => new DoubleSetting(((IContinuousSweepMeasurementSettings)Instance).StopFrequency);

        public DoubleSetting Duration => new DoubleSetting(((IContinuousSweepMeasurementSettings)Instance).Duration);

        public DoubleSetting PreMeasurementDelay => new DoubleSetting(((IContinuousSweepMeasurementSettings)Instance).PreMeasurementDelay);

        public GeneratorLevels Levels => new GeneratorLevels(((IGenerator)Instance).Levels);

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) => ((IGenerator)Instance).SetChannelEnabled(ch, enabled);

        public void SetChannelEnabled(int ch, bool enabled) => ((IGenerator)Instance).SetChannelEnabled(ch, enabled);

        public bool GetChannelEnabled(OutputChannelIndex ch) => ((IGenerator)Instance).GetChannelEnabled(ch);

        public bool GetChannelEnabled(int ch) => ((IGenerator)Instance).GetChannelEnabled(ch);
    }
}
