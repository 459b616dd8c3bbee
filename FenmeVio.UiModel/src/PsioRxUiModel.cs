using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the serial audio interface receiver (the PSIO Rx input connector's panel).
    /// </summary>
    public class PsioRxUiModel : PsioBaseUiModel
    {
        public PsioRxUiModel(PsioRxSettings settings) : base(settings)
        {
            Settings = settings;
        }

        public PsioRxSettings Settings { get; }

        public EnumSetting<MeasureJitterInputSignal> MeasureJitterSetting => Settings.MeasureJitterSetting;

        public BoolSetting SyncRxToTxSetting => Settings.SyncRxToTxSetting;

        public BoolSetting LoopbackSetting => Settings.LoopbackSetting;
    }
}
