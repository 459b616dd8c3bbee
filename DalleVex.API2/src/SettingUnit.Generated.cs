using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettingUnit
    {
        internal readonly ISettingUnit Instance;

        internal SettingUnit(ISettingUnit instance) { Instance = instance; }

        public System.String TextWithoutUnit
        {
            get { return Instance.TextWithoutUnit; }
        }
        public System.String TextWithReferenceValue
        {
            get { return Instance.TextWithReferenceValue; }
        }
        public System.String Unit
        {
            get { return Instance.Unit; }
            set { Instance.Unit = value; }
        }
        public System.String[] UnitList
        {
            get { return Instance.UnitList; }
        }
        public System.Boolean IsLogUnit
        {
            get { return Instance.IsLogUnit; }
        }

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
