using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class DynamicRangeSettlingParametersCollection
    {
        internal readonly IDynamicRangeSettlingParametersCollection Instance;
        internal DynamicRangeSettlingParametersCollection(IDynamicRangeSettlingParametersCollection instance) { Instance = instance; }

        public SettlingParameters Noise { get { return new SettlingParameters(Instance.Noise); } }

        public SettlingParameters Signal { get { return new SettlingParameters(Instance.Signal); } }
    }
}
