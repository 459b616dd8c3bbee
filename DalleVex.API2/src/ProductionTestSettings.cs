using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProductionTestSettings
    {
        internal readonly IProductionTestSettings Instance;
        internal ProductionTestSettings(IProductionTestSettings instance)
        {
            Instance = instance;
        }

        public string MessageText { get { return Instance.MessageText; } set { Instance.MessageText = value; } }
        public string MessageRTF { get { return Instance.MessageRTF; } set { Instance.MessageRTF = value; } }
        public string SelectedBannerImage { get { return Instance.SelectedBannerImage; } set { Instance.SelectedBannerImage = value; } }
        public void LoadBannerImageFile(string fileName, bool replaceIfExists) { Instance.LoadBannerImageFile(fileName, replaceIfExists); }
    }
}
