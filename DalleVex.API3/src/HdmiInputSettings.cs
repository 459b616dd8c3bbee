using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// COM-visible wrapper over an HDMI input's settings, covering the sink EDID and CEC addressing.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiInputSettings
   {
      internal IHdmiInputSettings Instance { get; }

      internal HdmiInputSettings(IHdmiInputSettings instance)
      {
         Instance = instance;
      }

      public bool DisableCECForwarding { get => Instance.DisableCECForwarding; set => Instance.DisableCECForwarding = value; }

      public HdmiSinkEdidType SinkEdidType { get => (HdmiSinkEdidType)Instance.SinkEdidType; set => Instance.SinkEdidType = (DalleVex.API.HdmiSinkEdidType)value; }

      /// <summary>
      /// The byte array is passed through as is, with no length check or copy in this wrapper.
      /// </summary>
      public byte[] SinkCustomEdid { get => Instance.SinkCustomEdid; set => Instance.SinkCustomEdid = value; }

      /// <summary>
      /// Uses the same CecDeviceType enumeration as the HDMI 2 input and the outputs.
      /// </summary>
      public CecDeviceType CecLogicalAddress { get => (CecDeviceType)Instance.CecLogicalAddress; set => Instance.CecLogicalAddress = (DalleVex.API.CecDeviceType)value; }

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      /// <summary>  
      /// Reads an EDID from an input file.  
      /// </summary>  
      /// <param name="fileName">Source filename to load EDID data from.</param>  
      /// <returns>Returns a Byte array with the EDID contents.</returns>  
      public byte[] ReadEdidFromFile(string fileName) => Instance.ReadEdidFromFile(fileName);

      /// <summary>
      /// Get the connected AuxOut device's EDID.
      /// </summary>
      /// <returns>Returns a Byte array with the EDID contents.</returns>
      public byte[] ReadEdidFromAuxOut() => Instance.ReadEdidFromAuxOut();

   }
}
