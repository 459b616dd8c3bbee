using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class Setting
    {
        internal readonly ISetting Instance;

        internal Setting(ISetting instance) { Instance = instance; }

        public System.String Text
        {
            get { return Instance.Text; }
            set { Instance.Text = value; }
        }
        public System.String[] Values
        {
            get { return Instance.Values; }
        }
        public System.Boolean Active
        {
            get { return Instance.Active; }
        }
        public System.Boolean IsEnabled
        {
            get { return Instance.IsEnabled; }
        }
    }
}
