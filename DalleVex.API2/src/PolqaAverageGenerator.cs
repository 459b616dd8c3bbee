namespace DalleVex.API {
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class PolqaAverageGenerator {

    internal readonly IPolqaAverageGenerator Instance;

    internal PolqaAverageGenerator(IPolqaAverageGenerator instance) {
      Instance = instance;
    }

    public GeneratorLevels Levels {
      get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
    }

    public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
      ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
    }

    public void SetChannelEnabled(int ch, bool enabled) {
      ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
    }

    public bool GetChannelEnabled(OutputChannelIndex ch) {
      return ((IGenerator)Instance).GetChannelEnabled(ch);
    }

    public bool GetChannelEnabled(int ch) {
      return ((IGenerator)Instance).GetChannelEnabled(ch);
    }
  }
}
