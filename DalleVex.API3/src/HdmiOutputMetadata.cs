/*
 * Groups the HDMI output's metadata for COM clients: the automatic status-bit flag plus wrappers
 * for the status bits and the audio InfoFrame settings. Each sub-object is created anew on every
 * read, over the instance's own data.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiOutputMetadata
   {
      internal IHdmiOutputMetadata Instance { get; }

      internal HdmiOutputMetadata(IHdmiOutputMetadata instance)
      {
         Instance = instance;
      }

      public bool AutoStatusBits { get => Instance.AutoStatusBits; set => Instance.AutoStatusBits = value; }

      /// <summary>
      /// Each access returns a new DigitalOutputStatusBitsSettings object, so callers should not
      /// compare references.
      /// </summary>
      public DigitalOutputStatusBitsSettings StatusBits => new DigitalOutputStatusBitsSettings(Instance.StatusBits);

      /// <summary>
      /// A fresh HdmiAudioInfoFrameSettings wrapper is built on each read over
      /// Instance.AudioInfoFrames.
      /// </summary>
      public HdmiAudioInfoFrameSettings AudioInfoFrames => new HdmiAudioInfoFrameSettings(Instance.AudioInfoFrames);
   }
}
