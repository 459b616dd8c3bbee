namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ReadOnlySettingUnit {
        internal readonly IReadOnlySettingUnit Instance;
        
        internal ReadOnlySettingUnit(IReadOnlySettingUnit instance) {
            this.Instance = instance;
        }
        
        public string TextWithoutUnit {
            get {
                return this.Instance.TextWithoutUnit;
            }
        }
        
        public string TextWithReferenceValue {
            get {
                return this.Instance.TextWithReferenceValue;
            }
        }
        
        public string Unit {
            get {
                return this.Instance.Unit;
            }
            set {
                this.Instance.Unit = value;
            }
        }
        
        public string[] UnitList {
            get {
                return this.Instance.UnitList;
            }
        }
        
        public bool IsLogUnit {
            get {
                return this.Instance.IsLogUnit;
            }
        }
        
        public string Text {
            get {
                return this.Instance.Text;
            }
        }
        
        public string[] Values {
            get {
                return this.Instance.Values;
            }
        }
        
        public bool Active {
            get {
                return this.Instance.Active;
            }
        }
        
        public bool IsEnabled {
            get {
                return this.Instance.IsEnabled;
            }
        }
    }
}
