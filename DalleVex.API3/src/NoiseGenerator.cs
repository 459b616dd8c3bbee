/*
 * Exposes a noise generator to COM clients, forwarding each member to the INoiseGenerator in
 * Instance. Noise shape and on state use Instance directly. Waveform files, levels, channel
 * enables and waveform selection are reached by casting Instance to IArbitraryGenerator,
 * IGenerator or IWaveformGenerator, each cast throwing InvalidCastException if that interface is
 * missing.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class NoiseGenerator
  {
    internal INoiseGenerator Instance { get; }

    internal NoiseGenerator(INoiseGenerator instance)
    {
      Instance = instance;
    }

    /// <summary>
    /// The shape is cast by numeric value in both directions between the DalleVex.API3 and
    /// DalleVex.API NoiseShape enums, so their members must agree value for value.
    /// </summary>
    public NoiseShape NoiseShape { get => (NoiseShape)Instance.NoiseShape;   set => Instance.NoiseShape = (DalleVex.API.NoiseShape)value; }
    public Boolean On { get => Instance.On;   set => Instance.On = value; }
  
    // IArbitraryGenerator
    public WaveformFileSettings WaveformFileSettings => new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings);
    public void LoadWaveformFile(String fileName)
    {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
    }

    public void LoadWaveformFile(String fileName, Boolean replaceIfExists)
    {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
    }

    // IGenerator
    public GeneratorLevels Levels => new GeneratorLevels(((IGenerator)Instance).Levels);
    /// <summary>
    /// The enum overload casts ch to the DalleVex.API OutputChannelIndex, while the Int32 overload
    /// below forwards ch as a raw number with no range check here.
    /// </summary>
    public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled)
    {
      ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
    }

    public void SetChannelEnabled(Int32 ch, Boolean enabled)
    {
      ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
    }

    public Boolean GetChannelEnabled(OutputChannelIndex ch)
    {
      return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
    }

    public Boolean GetChannelEnabled(Int32 ch)
    {
      return ((IGenerator)Instance).GetChannelEnabled(ch);
    }

  
    // IWaveformGenerator
    public String Waveform { get => ((IWaveformGenerator)Instance).Waveform;   set => ((IWaveformGenerator)Instance).Waveform = value; }
    /// <summary>
    /// The names are returned as Instance gives them, unwrapped and unconverted.
    /// </summary>
    public String[] WaveformNames => ((IWaveformGenerator)Instance).WaveformNames;
  }
}
