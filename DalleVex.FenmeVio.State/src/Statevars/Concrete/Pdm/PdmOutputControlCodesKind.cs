using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The control codes the PDM monitor sends to the microphone: in series or one continuously,
    /// on which clock edge, most significant bit first or not; a new list sends the byte 0 64
    /// times. Whether sending is possible and whether a code is being sent continuously are
    /// running state, which the instrument's part keeps.
    /// </summary>
    [KindTag("OutputControlCodes")]
    public class PdmOutputControlCodesKind : ContainerKind
    {
        public PdmOutputControlCodesKind()
            : base("OutputControlCodes")
        {
            ControlCodeSendType = Add(new EnumKind<PdmControlCodeSendType>("ControlCodeSendType", PdmControlCodeSendType.Series));
            ControlCodeMsbFirst = Add(new BoolKind("ControlCodeMsbFirst", true));
            ControlCodes = Add(new CustomKind<PdmControlCode[]>("ControlCodes", new[] { new PdmControlCode { Value = 0, Count = 64 } }));
            ControlCodeSendEdge = Add(new EnumKind<PdmControlCodeEdge>("ControlCodesEdge", PdmControlCodeEdge.Both));
            Active = AddTransient(new BoolKind("Active"));
            SendingContinuousControlCode = AddTransient(new BoolKind("SendingContinuousControlCode"));
        }

        public EnumKind<PdmControlCodeSendType> ControlCodeSendType { get; }

        public BoolKind ControlCodeMsbFirst { get; }

        public CustomKind<PdmControlCode[]> ControlCodes { get; }

        public EnumKind<PdmControlCodeEdge> ControlCodeSendEdge { get; }

        /// <summary>
        /// Sends the codes to the microphone through the instrument: the list in series, or its
        /// first code indefinitely (until <see cref="StopSendingControlCodes"/>), as the settings
        /// say. Refused while the PDM interface is not in use.
        /// </summary>
        public void SendControlCodes()
        {
            bool indefinitely = ControlCodeSendType.Value == PdmControlCodeSendType.SingleCodeIndefinitely;
            SendControlCodes(indefinitely ? ControlCodes.Value.Take(1).ToArray() : ControlCodes.Value, ControlCodeMsbFirst.Value, ControlCodeSendEdge.Value, indefinitely);
        }

        /// <summary>Sends these codes (a sequence step's) as the monitor sends its own: in series, or the first indefinitely.</summary>
        public void SendControlCodes(PdmControlCode[] codes, bool msbFirst, PdmControlCodeEdge edge, bool indefinitely)
        {
            if (!Active.Value)
                throw ApiExtensions.MakeException(APError.PdmModuleNotPresent);
            OmManager.Instance.SendPdmControlCodes(codes.Select(c => c.Value).ToArray(), codes.Select(c => c.Count).ToArray(),
                msbFirst, (int)edge, indefinitely);
            SendingContinuousControlCode.Value = indefinitely && codes.Length > 0;
        }

        /// <summary>Stops the code that is sent indefinitely.</summary>
        public void StopSendingControlCodes()
        {
            OmManager.Instance.StopPdmControlCodes();
            SendingContinuousControlCode.Value = false;
        }

        /// <summary>Whether codes can be sent (the instrument has the PDM module).</summary>
        public BoolKind Active { get; }

        /// <summary>Whether a code is being sent continuously.</summary>
        public BoolKind SendingContinuousControlCode { get; }
    }
}
