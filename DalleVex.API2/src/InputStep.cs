namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class InputStep
    {
        internal readonly IInputStep Instance;
        internal InputStep(IInputStep instance) { this.Instance = instance; }

        public InputStepType InputType { get { return Instance.InputType; } set { Instance.InputType = value; } }
        public string PassButtonLabel { get { return Instance.PassButtonLabel; } set { Instance.PassButtonLabel = value; } }
        public string FailButtonLabel { get { return Instance.FailButtonLabel; } set { Instance.FailButtonLabel = value; } }
        public string UserResponse
        {
            get
            {
                return Instance.UserResponse;
            }
        }

        public System.Boolean Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
        public string Text { get { return Instance.Text; } set { Instance.Text = value; } }
        public string RTF { get { return Instance.RTF; } set { Instance.RTF = value; } }
        public string SelectedImage { get { return Instance.SelectedImage; } set { Instance.SelectedImage = value; } }
        public void LoadImageFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadImageFile(fileName, replaceIfExists);
        }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }

        public SequenceStepType StepType
        {
            get
            {
                return Instance.StepType;
            }
        }

        public bool CanDelete
        {
            get
            {
                return Instance.CanDelete;
            }
        }

        public int StepIndex
        {
            get
            {
                return Instance.StepIndex;
            }
        }
        public void Delete()
        {
            Instance.Delete();
        }
        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }

        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
