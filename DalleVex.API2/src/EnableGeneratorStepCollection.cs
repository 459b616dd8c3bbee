using System.CodeDom.Compiler;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EnableGeneratorStepCollection : System.Collections.IEnumerable
    {
        internal readonly IEnableGeneratorStepCollection Instance;
        internal EnableGeneratorStepCollection(IEnableGeneratorStepCollection instance) { Instance = instance; }

        public int Count { get { return Instance.Count; } }

        public EnableGeneratorStep this[int index] { get { return new EnableGeneratorStep(Instance[index]); } }

        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
