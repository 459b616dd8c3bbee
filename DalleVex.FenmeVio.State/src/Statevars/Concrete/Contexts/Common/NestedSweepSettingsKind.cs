using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A second, outer sweep around a measurement's own: nothing (None), a generator or output
    /// setting stepped through <see cref="Source2SweepParams"/>, switcher channels, or a DCX DC
    /// output. The sources offered are the measurement's <see cref="ValidSweepSources"/>.
    /// </summary>
    public class NestedSweepSettingsKind : ContainerKind
    {
        public NestedSweepSettingsKind(string name = "NestedSweepSettings", params NestedSweepParameterType[] validSources)
            : base(name)
        {
            NestedSweepParameterType[] sources = validSources.Length > 0
                ? validSources
                : (NestedSweepParameterType[])Enum.GetValues(typeof(NestedSweepParameterType));
            Source2 = Add(new EnumKind<NestedSweepParameterType>("Source2", NestedSweepParameterType.None));
            Source2SweepParams = Add(new ValueSweepParams("Source2SweepParams"));
            SwitcherSweepSettings = Add(new SwitcherSweepSettingsKind());
            DcxSweepSettings = Add(new DcxSweepSettingsKind());
            ValidSweepSources = AddTransient(new CustomKind<NestedSweepParameterType[]>("ValidSweepSources", sources.Distinct().ToArray()));
            SweepSettingsActive = AddTransient(new BoolKind("SweepSettingsActive"));
            SwitcherSettingsActive = AddTransient(new BoolKind("SwitcherSettingsActive"));
            DcxSweepSettingsActive = AddTransient(new BoolKind("DcxSweepSettingsActive"));
            Source2.ValueChanged += (s, e) => UpdateActive();
        }

        /// <summary>What the outer sweep steps.</summary>
        public EnumKind<NestedSweepParameterType> Source2 { get; }

        public ValueSweepParams Source2SweepParams { get; }

        public SwitcherSweepSettingsKind SwitcherSweepSettings { get; }

        public DcxSweepSettingsKind DcxSweepSettings { get; }

        /// <summary>The sources the measurement can step.</summary>
        public CustomKind<NestedSweepParameterType[]> ValidSweepSources { get; }

        /// <summary>Whether the outer sweep steps a value through <see cref="Source2SweepParams"/>.</summary>
        public BoolKind SweepSettingsActive { get; }

        /// <summary>Whether the outer sweep steps switcher channels.</summary>
        public BoolKind SwitcherSettingsActive { get; }

        /// <summary>Whether the outer sweep steps a DCX DC output.</summary>
        public BoolKind DcxSweepSettingsActive { get; }

        public NestedSweepParameterType[] ValidSources
        {
            get { return ValidSweepSources.Value; }
        }

        public bool IsSweep2SourceValid(NestedSweepParameterType source)
        {
            return ValidSweepSources.Value.Contains(source);
        }

        private void UpdateActive()
        {
            NestedSweepParameterType source = Source2.Value;
            bool switcher = source == NestedSweepParameterType.Switcher;
            bool dcx = source == NestedSweepParameterType.Dcx;
            bool sweep = source != NestedSweepParameterType.None && !switcher && !dcx;
            ChangeBatch.Commit(
                new ScalarChange(SweepSettingsActive, sweep),
                new ScalarChange(SwitcherSettingsActive, switcher),
                new ScalarChange(DcxSweepSettingsActive, dcx));
        }
    }
}
