namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ReadOnlySetting {
        internal readonly IReadOnlySetting Instance;
        
        internal ReadOnlySetting(IReadOnlySetting instance) {
            this.Instance = instance;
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
