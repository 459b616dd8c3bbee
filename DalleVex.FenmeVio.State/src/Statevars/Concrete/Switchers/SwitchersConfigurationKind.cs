using System;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The switchers of the input or the output side: whether they are used, the configuration's
    /// name, and the channels of each switcher by its address (<see cref="SwitcherAddress"/>).
    /// The array alone is written to and read from a switcher configuration file.
    /// </summary>
    public class SwitchersConfigurationKind : ContainerKind
    {
        public static readonly int SwitcherCount = Enum.GetValues(typeof(SwitcherAddress)).Length;

        public SwitchersConfigurationKind(string name)
            : base(name)
        {
            Enabled = Add(new BoolKind("Enabled"));
            Name = Add(new StringKind("Name"));
            Array = Add(new ArrayKind<SwitcherSettingKind>("Array", SwitcherCount, (n, i) => new SwitcherSettingKind(n)));
        }

        /// <summary>Whether the switchers are used.</summary>
        public BoolKind Enabled { get; }

        /// <summary>The name of the configuration (the file it was loaded from).</summary>
        public new StringKind Name { get; }

        /// <summary>The switchers by address.</summary>
        public ArrayKind<SwitcherSettingKind> Array { get; }
    }
}
