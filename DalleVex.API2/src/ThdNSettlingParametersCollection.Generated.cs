/*
 * Exposes the ThdN settling parameters of an internal collection interface as a public
 * SettlingParameters wrapper.
 */
namespace DalleVex.API {
    /// <summary>
    /// Defines parameters used for thdn versus frequency measurement acquisition.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ThdNSettlingParametersCollection {
        /// <summary>
        /// Every member reads through this reference, so a null given to the constructor surfaces
        /// only on first access.
        /// </summary>
        internal readonly global::DalleVex.API.IThdNSettlingParametersCollection Instance;
        internal ThdNSettlingParametersCollection(global::DalleVex.API.IThdNSettlingParametersCollection instance) {
            this.Instance = instance;
        }
        public global::DalleVex.API.SettlingParameters ThdN {
            get {
                // Each read wraps the current value in a new SettlingParameters, so repeated reads
                // return distinct objects.
                return new global::DalleVex.API.SettlingParameters(this.Instance.ThdN);
            }
        }
    }
}
