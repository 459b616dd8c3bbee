using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The setup of a signal path: its connectors, inputs, outputs, references and the generator
    /// the other measurements of the path share. It is the first context of every signal path.
    /// <para>
    /// The class is written in several partial files, one per group of settings. A file adds its
    /// settings as get-only auto-properties with an initializer (the kind's name is its element in
    /// the project XML), which the constructor adds as children; a kind that needs the setup finds
    /// it with FindAncestor once it has been added.
    /// </para>
    /// </summary>
    [MeasurementContext(MeasurementType.SignalPathSetup)]
    public partial class SignalPathSetupContext : MeasurementContextKind
    {
        private readonly CustomKind<ReferencedValues> _unitReferences;

        public SignalPathSetupContext()
        {
            _unitReferences = AddTransient(new CustomKind<ReferencedValues>("UnitReferences", ReferencedValues.Empty));
            AddDeclaredChildren();
            AddGeneratorActive(Generator.On);
            InitializeConnectors();
            AttachParts();
        }

        public override SignalPathSetupContext SetupContext
        {
            get { return this; }
        }

        /// <summary>The reference values of this signal path, which every measurement of it uses.</summary>
        public override ICustomKind_ReadOnly<ReferencedValues> UnitReferences
        {
            get { return _unitReferences; }
        }
    }
}
