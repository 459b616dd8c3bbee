/*
 * Forwards HDMI eARC input settings to the wrapped DalleVex.API instance for COM clients.
 * Capability data structures are chosen by name from AvailableCapabilityDataStructures, and
 * LoadCapabilityDataStructure can add new ones. Nothing is cached here, so the list and the
 * selection are read fresh from the instance on each access.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2eArcInputSettings
   {
      internal IHdmi2eArcInputSettings Instance { get; }

      internal Hdmi2eArcInputSettings(IHdmi2eArcInputSettings instance)
      {
         Instance = instance;
      }

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      /// <summary>
      /// The name passes through unchanged; this wrapper does not check it against
      /// AvailableCapabilityDataStructures.
      /// </summary>
      public string SelectedCapabilityDataStructure { get => Instance.SelectedCapabilityDataStructure; set => Instance.SelectedCapabilityDataStructure = value; }

      public string[] AvailableCapabilityDataStructures => Instance.AvailableCapabilityDataStructures;

      /// <summary>
      /// The file name and the replace flag are forwarded as given; checks on the file or on an
      /// entry that already exists happen in the wrapped instance, not here.
      /// </summary>
      public void LoadCapabilityDataStructure(string filename, bool replaceIfExists) => Instance.LoadCapabilityDataStructure(filename, replaceIfExists);

      #region ICommonDigitalInputSettings

      public InputFrequencyScalingType ScaleFreqBy { get => (InputFrequencyScalingType)Instance.ScaleFreqBy; set => Instance.ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; }

      public double FixedInputSampleRate { get => Instance.FixedInputSampleRate; set => Instance.FixedInputSampleRate = value; }

      #endregion
   }
}
