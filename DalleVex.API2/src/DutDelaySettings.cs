using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class DutDelaySettings
    {
        internal readonly IDutDelaySettings Instance;
        internal DutDelaySettings(IDutDelaySettings instance) { Instance = instance; }

        public double AcquisitionSeconds
        {
            get { return Instance.AcquisitionSeconds; }
            set { Instance.AcquisitionSeconds = value; }
        }
    }
}
