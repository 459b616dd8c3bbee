/*
 * Exposes a multitone signal generator to COM clients, forwarding each member to the
 * IMultitoneGenerator held in Instance. Multitone signal choice, its definition and signal-file
 * loading use Instance directly. Waveform files, levels, channel enables, waveform choice and
 * output channel assignments are reached by casting Instance to IArbitraryGenerator, IGenerator,
 * IWaveformGenerator or IGeneratorChannelAssignments, each cast throwing InvalidCastException if
 * that interface is missing. Enum values are cast by number between the DalleVex.API3 and
 * DalleVex.API types.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class MultitoneGenerator
  {
    internal IMultitoneGenerator Instance { get; }

    internal MultitoneGenerator(IMultitoneGenerator instance)
    {
      Instance = instance;
    }

    public MultitoneGeneratorType Type => (MultitoneGeneratorType)Instance.Type;
    public Boolean On { get => Instance.On;   set => Instance.On = value; }
    /// <summary>
    /// The names array is returned as Instance gives it, with no wrapping or conversion.
    /// </summary>
    public String[] MultitoneSignalNames => Instance.MultitoneSignalNames;
    public String MultitoneSignal { get => Instance.MultitoneSignal;   set => Instance.MultitoneSignal = value; }
    /// <summary>
    /// A new wrapper is made on every read, around whatever definition Instance reports at that
    /// moment.
    /// </summary>
    public MultitoneSignalDefinition MultitoneSignalDefinition => new MultitoneSignalDefinition(Instance.MultitoneSignalDefinition);
    public void LoadMultitoneSignalFile(String fileName, Boolean replaceIfExists)
    {
      Instance.LoadMultitoneSignalFile(fileName, replaceIfExists);
    }
  
    // IArbitraryGenerator
    public WaveformFileSettings WaveformFileSettings => new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings);
    public void LoadWaveformFile(String fileName)
    {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
    }

    /// <summary>
    /// replaceIfExists is forwarded unchanged; the one-argument overload above leaves that choice
    /// to Instance.
    /// </summary>
    public void LoadWaveformFile(String fileName, Boolean replaceIfExists)
    {
      ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
    }

    // IGenerator
    public GeneratorLevels Levels => new GeneratorLevels(((IGenerator)Instance).Levels);
    /// <summary>
    /// The enum overload casts ch by numeric value to the DalleVex.API type, while the Int32
    /// overload below forwards ch as a raw number with no cast or range check.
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
    public String[] WaveformNames => ((IWaveformGenerator)Instance).WaveformNames;

  
    // IGeneratorChannelAssignments
    public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
    {
      // The result is cast back by numeric value from the DalleVex.API enum, just as the argument
      // is cast going in.
      return (OutputChannelAssignment)((IGeneratorChannelAssignments)Instance).GetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch);
    }

    public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
    {
      ((IGeneratorChannelAssignments)Instance).SetOutputChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.OutputChannelAssignment)assignment);
    }

    /// <summary>
    /// Takes the plural OutputChannelAssignments enum, a different type from the per-channel
    /// OutputChannelAssignment used by the two methods above.
    /// </summary>
    public void ResetChannelAssignments(OutputChannelAssignments setting)
    {
      ((IGeneratorChannelAssignments)Instance).ResetChannelAssignments((DalleVex.API.OutputChannelAssignments)setting);
    }


  }
}
