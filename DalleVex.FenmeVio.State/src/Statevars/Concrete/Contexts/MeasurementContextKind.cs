using System;
using System.Linq;
using System.Reflection;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of one measurement of a signal path. A concrete context derives from
    /// <see cref="MeasurementContextKind{TSettings}"/> or
    /// <see cref="MeasurementContextKind{TGenerator, TSettings}"/>, carries
    /// <see cref="MeasurementContextAttribute"/> with its measurement type, and has a public
    /// constructor without arguments, which builds it with its defaults; the signal path's context
    /// list makes it through that constructor, both for a new measurement and when a project is
    /// read. Its settings, generator and other children are written to the project XML under the
    /// context's own element, named after its measurement type.
    /// <para>
    /// The class is partial: another subject (results, running) adds its members in its own file,
    /// and its children as get-only auto-properties with an initializer, which the constructor
    /// adds (a class either adds a child with Add in its constructor or declares it with an
    /// initializer, not both).
    /// </para>
    /// </summary>
    public abstract partial class MeasurementContextKind : ContainerKind
    {
        protected MeasurementContextKind()
            : base("Context")
        {
            Name = Add(new StringKind("Name", DefaultName));
            CustomName = Add(new StringKind("CustomName"));
            CheckedState = Add(new CheckedStateKind());
            SequenceSteps = Add(new SequenceStepCollectionKind());
            IsActive = AddTransient(new BoolKind("IsActive"));
            SelectorVisible = Add(new BoolKind("SelectorVisible", true));
            SequenceSteps.Add(new MeasurementStepKind());
            if (MeasurementProducedResults.Of(ContextType).Any(t => t.Equals(MeasurementResultType.AcquiredWaveform) || t.Equals(MeasurementResultType.ReferenceWaveform)))
                SavedWaveformFileSettings = AddTransient(new SaveFileSettingsKind("SavedWaveformFileSettings", true));
            AddDeclaredChildren();
            InitializeValidity();
            CustomName.ValueChanged += (s, e) => Name.Value = string.IsNullOrEmpty(CustomName.Value) ? DefaultName : CustomName.Value;
        }

        /// <summary>The measurement's name as the project tree shows it: its custom name, else its type's.</summary>
        public new StringKind Name { get; }

        /// <summary>A name the user gave the measurement, or empty.</summary>
        public StringKind CustomName { get; }

        public CheckedStateKind CheckedState { get; }

        /// <summary>Whether this is the measurement that is shown (OmManager.ChangeActiveContext).</summary>
        public BoolKind IsActive { get; }

        /// <summary>Whether the measurement shows its filmstrip (result selector).</summary>
        public BoolKind SelectorVisible { get; }

        /// <summary>The steps that run with this measurement in the sequence, the measurement itself among them.</summary>
        public SequenceStepCollectionKind SequenceSteps { get; }

        /// <summary>
        /// Whether the measurement's generator plays, so that its generator settings apply: it
        /// follows the generator's On. Null for a context without a generator.
        /// </summary>
        public BoolKind GeneratorActive { get; private set; }

        /// <summary>Adds <see cref="GeneratorActive"/>, following <paramref name="generatorOn"/>.</summary>
        protected void AddGeneratorActive(BoolKind generatorOn)
        {
            BoolKind active = AddTransient(new BoolKind("GeneratorActive", generatorOn.Value));
            generatorOn.ValueChanged += (s, e) =>
            {
                if (active.Value != generatorOn.Value)
                    ChangeBatch.Commit(new ScalarChange(active, generatorOn.Value));
            };
            GeneratorActive = active;
        }

        /// <summary>The measurement type, from the class's <see cref="MeasurementContextAttribute"/>.</summary>
        public virtual MeasurementType ContextType
        {
            get { return ContextTypeOf(GetType()); }
        }

        /// <summary>A context's element in the project XML is named after its measurement type.</summary>
        public override string XmlTag
        {
            get { return ContextType.ToString(); }
        }

        /// <summary>The name a new measurement of this type is given: the type's display name.</summary>
        protected virtual string DefaultName
        {
            get { return ResourceService.GetString(ContextType); }
        }

        /// <summary>The signal path this measurement belongs to, or null while it belongs to none.</summary>
        public SignalPathKind SignalPath
        {
            get { return FindAncestor<SignalPathKind>(); }
        }

        /// <summary>The signal path setup of the measurement's signal path.</summary>
        public virtual SignalPathSetupContext SetupContext
        {
            get { return SignalPath?.SignalPathSetup; }
        }

        /// <summary>The channels a run acquires: those of the setup's first input (0, one per generator output, without a setup).</summary>
        protected int InputChannelCount
        {
            get { return SetupContext?.InputSettings[0].NumTraces.Value ?? 0; }
        }

        /// <summary>The reference values (dBrA, dBSPL, ...) that values of this measurement are shown against.</summary>
        public virtual ICustomKind_ReadOnly<ReferencedValues> UnitReferences
        {
            get { return SetupContext?.UnitReferences; }
        }

        /// <summary>The measurement type a context class is declared for.</summary>
        public static MeasurementType ContextTypeOf(Type contextClass)
        {
            var attribute = contextClass.GetCustomAttribute<MeasurementContextAttribute>();
            if (attribute == null)
                throw new InvalidOperationException(contextClass.Name + " does not name its measurement type.");
            return attribute.Type;
        }
    }

    /// <summary>A measurement context with a settings group, named "Settings".</summary>
    public abstract class MeasurementContextKind<TSettings> : MeasurementContextKind
        where TSettings : Kind
    {
        protected MeasurementContextKind(TSettings settings)
        {
            Settings = Add(settings);
        }

        public TSettings Settings { get; }
    }

    /// <summary>A measurement context with a generator ("Generator") and a settings group ("Settings").</summary>
    public abstract class MeasurementContextKind<TGenerator, TSettings> : MeasurementContextKind<TSettings>
        where TGenerator : Kind
        where TSettings : Kind
    {
        protected MeasurementContextKind(TGenerator generator, TSettings settings)
            : base(settings)
        {
            Generator = Add(generator);
            if (generator is GeneratorKind withOn)
                AddGeneratorActive(withOn.On);
        }

        public TGenerator Generator { get; }
    }
}
