namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class InputEqSettings
    {
        internal readonly IInputEqSettings Instance;
        internal InputEqSettings(IInputEqSettings instance) { this.Instance = instance; }

        public string[] EqNames
        {
            get
            {
                return Instance.EqNames;
            }
        }

        public string Eq { get { return Instance.Eq; } set { Instance.Eq = value; } }

        public double[] FrequencyValues
        {
            get
            {
                return Instance.FrequencyValues;
            }
        }

        public double[] LevelValues
        {
            get
            {
                return Instance.LevelValues;
            }
        }
        public void LoadEqFromFile(string fileName, System.Boolean invertData, bool replaceIfExists)
        {
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
        }
        public void LoadEqFromFile(string fileName, System.Boolean invertData, bool renameIfInverted, bool replaceIfExists)
        {
            Instance.LoadEqFromFile(fileName, invertData, renameIfInverted, replaceIfExists);
        }
    }
}
