using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EnableGeneratorStep
    {
        internal readonly IEnableGeneratorStep Instance;
        internal EnableGeneratorStep(IEnableGeneratorStep instance) { Instance = instance; }

        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        public string Name
        {
            get { return ((ISequenceStep)Instance).Name; }
            set { ((ISequenceStep)Instance).Name = value; }
        }

        public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }

        public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }

        public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }

        public void Delete() { ((ISequenceStep)Instance).Delete(); }

        public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }

        public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
    }
}
