using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class PowerAmplifierSettings
    {
        internal readonly IPowerAmplifierSettings Instance;
        internal PowerAmplifierSettings(IPowerAmplifierSettings instance)
        {
            Instance = instance;
        }

        public PowerAmplifierOutput Output { get { return Instance.Output; } set { Instance.Output = value; } }
        public PowerAmpFaultStatus GetDriverFaultStatus { get { return Instance.GetDriverFaultStatus; } }
    }
}
