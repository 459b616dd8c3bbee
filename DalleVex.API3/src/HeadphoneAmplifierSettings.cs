/*
 * Forwards headphone amplifier settings to the wrapped instance for COM clients. Output and
 * SenseChannel are cast by number between matching enums, and the fault status is read from the
 * instance on each access.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HeadphoneAmplifierSettings
   {
      internal IHeadphoneAmplifierSettings Instance { get; }

      internal HeadphoneAmplifierSettings(IHeadphoneAmplifierSettings instance)
      {
         Instance = instance;
      }

      public HeadphoneAmplifierOutput Output { get => (HeadphoneAmplifierOutput)Instance.Output; set => Instance.Output = (DalleVex.API.HeadphoneAmplifierOutput)value; }

      public AmplifierSenseChannel SenseChannel { get => (AmplifierSenseChannel)Instance.SenseChannel; set => Instance.SenseChannel = (DalleVex.API.AmplifierSenseChannel)value; }

      /// <summary>
      /// Despite its name this is a read-only property, not a method; each read queries the
      /// instance, and the result is cast by number into HeadphoneFaultStatus.
      /// </summary>
      public HeadphoneFaultStatus GetHpFaultStatus => (HeadphoneFaultStatus)Instance.GetHpFaultStatus;
   }
}
