/*
 * Exposes one Hands-Free Profile AT-command step to COM clients: whether it runs, the command
 * text, a delay and a wait mode. It also has the common step operations for naming, deleting,
 * copying and moving. All members forward to Instance, with enums cast by number.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HfpAudioGatewayATCommandStep
   {
      internal IHfpAudioGatewayATCommandStep Instance { get; }

      internal HfpAudioGatewayATCommandStep(IHfpAudioGatewayATCommandStep instance)
      {
         Instance = instance;
      }

      public bool Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }

      public string ATCommand { get => Instance.ATCommand; set => Instance.ATCommand = value; }

      /// <summary>
      /// The double is forwarded unchanged; its unit and allowed range are set by the wrapped
      /// instance.
      /// </summary>
      public double Delay { get => Instance.Delay; set => Instance.Delay = value; }

      public BluetoothAtCommandWait Wait { get => (BluetoothAtCommandWait)Instance.Wait; set => Instance.Wait = (DalleVex.API.BluetoothAtCommandWait)value; }

      #region ISequenceStep

      public string Name { get => Instance.Name; set => Instance.Name = value; }

      public SequenceStepType StepType => (SequenceStepType)Instance.StepType;

      public bool CanDelete => Instance.CanDelete;

      /// <summary>
      /// Read from the instance on each access, so it reflects the position after a MoveTo or after
      /// another step is deleted.
      /// </summary>
      public int StepIndex => Instance.StepIndex;

      public void Delete() => Instance.Delete();

      public bool CopyToClipboard() => Instance.CopyToClipboard();

      /// <summary>
      /// The target index is forwarded unchanged; the wrapped instance decides how an out-of-range
      /// index is handled.
      /// </summary>
      public void MoveTo(int index) => Instance.MoveTo(index);

      #endregion
   }
}
