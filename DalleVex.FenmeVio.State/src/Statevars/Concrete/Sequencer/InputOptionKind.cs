using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The first values of a new prompt input.</summary>
    public class InputOptionDefaults
    {
        public string Label { get; set; } = string.Empty;

        public bool Persist { get; set; }

        public bool Required { get; set; }

        public string VariableName { get; set; }

        public string DefaultValue { get; set; } = string.Empty;
    }

    /// <summary>
    /// A text the operator enters at a prompt: its label, whether it is required and kept for the
    /// next run, the variable it is stored in, and the answer given.
    /// </summary>
    public class InputOptionKind : ContainerKind
    {
        public InputOptionKind()
            : this(new InputOptionDefaults())
        {
        }

        public InputOptionKind(InputOptionDefaults defaults)
            : base("InputOption")
        {
            Label = Add(new StringKind("Label", defaults.Label));
            Persist = Add(new BoolKind("Persist", defaults.Persist));
            Required = Add(new BoolKind("Required", defaults.Required));
            VariableName = Add(new StringKind("VariableName", defaults.VariableName ?? string.Empty));
            DefaultValue = Add(new StringKind("DefaultValue", defaults.DefaultValue));
            Response = Add(new StringKind("Response"));
        }

        public StringKind Label { get; }

        public BoolKind Persist { get; }

        public BoolKind Required { get; }

        public StringKind VariableName { get; }

        public StringKind DefaultValue { get; }

        /// <summary>The operator's answer at the last run (kept for the next when <see cref="Persist"/>).</summary>
        public StringKind Response { get; }
    }

    /// <summary>The inputs of a prompt, in the order they are shown.</summary>
    public class InputOptionsCollectionKind : ListKind<InputOptionKind>
    {
        public InputOptionsCollectionKind()
            : base("Inputs", name => new InputOptionKind())
        {
        }

        /// <summary>The element names the project file has for the inputs.</summary>
        public override string XmlTag
        {
            get { return "PromptInputsCollection"; }
        }

        public override string ItemsElementName
        {
            get { return "PromptInputListElements"; }
        }

        public int Count
        {
            get { return Length; }
        }
    }
}
