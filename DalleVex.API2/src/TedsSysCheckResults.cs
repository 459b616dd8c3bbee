using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsSysCheckResults {
        internal readonly ITedsSysCheckResults Instance;
        internal TedsSysCheckResults(ITedsSysCheckResults instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Returns true if the self check passed the pass/fail acceptance criteria. 
        /// </summary>
        public bool Passed { get { return Instance.Passed; } }
        /// <summary>
        /// Lists all comparison result names. Depending on TEDS microphone data there will be different number of values and also the names of the values will vary. Typically, though, all microphones support sensitivity. 
        /// </summary>
        public string[] FieldNames { get { return Instance.FieldNames; } }
        /// <summary>
        /// Get comparison result reference value, which was recorded with SetReferenceValues(). 
        /// </summary>
        /// <param name="fieldName">Field name is a member of the FieldNames array.</param>
        public double GetReferenceValue(string fieldName) {
            return Instance.GetReferenceValue(fieldName); }

        /// <summary>
        /// Get comparison result measured value. 
        /// </summary>
        /// <param name="fieldName">Field name is a member of the FieldNames array.</param>
        public double GetMeasuredValue(string fieldName) {
            return Instance.GetMeasuredValue(fieldName); }

    }
}
