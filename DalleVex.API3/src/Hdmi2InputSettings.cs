/*
 * Forwards HDMI input settings to the wrapped instance for COM clients. EDIDs are picked by name
 * through SelectedEdid from the AvailableEdids list, and LoadEdid can add to that list. Every
 * access reads or writes the instance directly.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2InputSettings
   {
      internal IHdmi2InputSettings Instance { get; }

      internal Hdmi2InputSettings(IHdmi2InputSettings instance)
      {
         Instance = instance;
      }

      public bool DisableCECForwarding { get => Instance.DisableCECForwarding; set => Instance.DisableCECForwarding = value; }

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      /// <summary>
      /// The CEC address is cast by number between the two CecDeviceType enums, so their member
      /// values must match.
      /// </summary>
      public CecDeviceType CecLogicalAddress { get => (CecDeviceType)Instance.CecLogicalAddress; set => Instance.CecLogicalAddress = (DalleVex.API.CecDeviceType)value; }

      /// <summary>
      /// The name is forwarded unchanged; this wrapper does not check that it appears in
      /// AvailableEdids.
      /// </summary>
      public string SelectedEdid { get => Instance.SelectedEdid; set => Instance.SelectedEdid = value; }

      public string[] AvailableEdids => Instance.AvailableEdids;

      public bool UseAuxOutEdid { get => Instance.UseAuxOutEdid; set => Instance.UseAuxOutEdid = value; }

      /// <summary>
      /// File name and replace flag go straight to the instance; how an existing entry is handled
      /// is decided there.
      /// </summary>
      public void LoadEdid(string filename, bool replaceIfExists) => Instance.LoadEdid(filename, replaceIfExists);
   }
}
