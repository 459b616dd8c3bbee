using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The two channels (A and B) one switcher connects; a switcher that is not used has both NotInUse.</summary>
    public class SwitcherSettingKind : ContainerKind
    {
        public SwitcherSettingKind(string name)
            : base(name)
        {
            ChA = Add(new EnumKind<AllSwitcherChannelSelection>("ChA", AllSwitcherChannelSelection.NotInUse));
            ChB = Add(new EnumKind<AllSwitcherChannelSelection>("ChB", AllSwitcherChannelSelection.NotInUse));
        }

        public EnumKind<AllSwitcherChannelSelection> ChA { get; }

        public EnumKind<AllSwitcherChannelSelection> ChB { get; }
    }
}
