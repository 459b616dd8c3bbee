using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsSysCheckReferenceValues {
        internal readonly ITedsSysCheckReferenceValues Instance;
        internal TedsSysCheckReferenceValues(ITedsSysCheckReferenceValues instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Lists all reference value names. Depending on TEDS microphone data there will be different number of values and also the names of the values will vary. Typically, though, all microphones support sensitivity. 
        /// </summary>
        public string[] FieldNames { get { return Instance.FieldNames; } }
        /// <summary>
        /// Get reference value for named field. 
        /// </summary>
        /// <param name="fieldName">Field name is a member of the FieldNames array.</param>
        public double GetReferenceValue(string fieldName) {
            return Instance.GetReferenceValue(fieldName); }

    }
}
