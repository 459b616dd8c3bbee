/*
 * Exposes a multitone signal definition to COM clients. None of its properties has a setter:
 * scalar properties and per-channel array getters read straight from the
 * IMultitoneSignalDefinition in Instance. Export and ExportWav write the definition to files
 * through that same object.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class MultitoneSignalDefinition
  {
    internal IMultitoneSignalDefinition Instance { get; }

    internal MultitoneSignalDefinition(IMultitoneSignalDefinition instance)
    {
      Instance = instance;
    }

    public String Name => Instance.Name;
    public Double SampleRate => Instance.SampleRate;
    public Int32 Length => Instance.Length;
    public Boolean HasCrosstalkTones => Instance.HasCrosstalkTones;
    public Double MinFrequency => Instance.MinFrequency;
    public Double MaxFrequency => Instance.MaxFrequency;
    public Int32 NumberOfTones => Instance.NumberOfTones;
    /// <summary>
    /// StepType is cast by numeric value from the DalleVex.API enum to the DalleVex.API3
    /// SweepStepType.
    /// </summary>
    public SweepStepType StepType => (SweepStepType)Instance.StepType;
    public Double StepSize => Instance.StepSize;
    /// <summary>
    /// Each per-channel getter forwards ch as given, with no range check in this class, and returns
    /// the array Instance produces.
    /// </summary>
    public Int32[] GetToneBins(Int32 ch)
    {
      return Instance.GetToneBins(ch);
    }

    public Double[] GetFrequency(Int32 ch)
    {
      return Instance.GetFrequency(ch);
    }

    public Double[] GetAmplitude(Int32 ch)
    {
      return Instance.GetAmplitude(ch);
    }

    /// <summary>
    /// The unit string is forwarded unchanged; the one-argument overload leaves the unit to
    /// Instance.
    /// </summary>
    public Double[] GetAmplitude(Int32 ch, String unit)
    {
      return Instance.GetAmplitude(ch, unit);
    }

    public Double[] GetPhase(Int32 ch)
    {
      return Instance.GetPhase(ch);
    }

    public Double GetCrestFactor(Int32 ch)
    {
      return Instance.GetCrestFactor(ch);
    }

    public void Export(String fileName)
    {
      Instance.Export(fileName);
    }

    /// <summary>
    /// bitDepth is cast by numeric value to the DalleVex.API WavExportBitDepth, and
    /// durationInSeconds is forwarded without validation here.
    /// </summary>
    public void ExportWav(String fileName, WavExportBitDepth bitDepth, Double durationInSeconds)
    {
      Instance.ExportWav(fileName, (DalleVex.API.WavExportBitDepth)bitDepth, durationInSeconds);
    }


  }
}
