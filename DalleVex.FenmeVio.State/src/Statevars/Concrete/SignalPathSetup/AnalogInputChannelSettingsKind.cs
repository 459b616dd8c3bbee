using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How one analog input channel is connected: the connector (balanced, unbalanced, looped
    /// back from the generator, daisy-chained), its termination and whether it is DC coupled.
    /// The terminations offered follow the connector (<see cref="TermList"/>).
    /// </summary>
    public class AnalogInputChannelSettingsKind : ContainerKind
    {
        private static readonly AnalogInputTermination[] BalancedTerms =
            { AnalogInputTermination.InputTermination_300, AnalogInputTermination.InputTermination_600, AnalogInputTermination.InputTermination_Bal_200k };

        private static readonly AnalogInputTermination[] UnbalancedTerms = { AnalogInputTermination.InputTermination_Unbal_100k };

        public AnalogInputChannelSettingsKind(int channel)
            : base("_" + channel + "_")
        {
            Channel = channel;
            ConnectorType = Add(new EnumKind<AnalogConnectorType>("ConnectorType", AnalogConnectorType.Unbalanced));
            Termination = Add(new EnumKind<AnalogInputTermination>("Termination", AnalogInputTermination.InputTermination_Unbal_100k));
            DCCoupled = Add(new BoolKind("DcCoupled"));
            IsLoopbackValid = AddTransient(new BoolKind("IsLoopbackValid", true));
            TermList = AddTransient(new CustomKind<AnalogInputTermination[]>("TermList", TerminationsFor(ConnectorType.Value)));
            ConnectorType.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(TermList, TerminationsFor(ConnectorType.Value)));
        }

        /// <summary>The channel, from 0.</summary>
        public int Channel { get; }

        public EnumKind<AnalogConnectorType> ConnectorType { get; }

        public EnumKind<AnalogInputTermination> Termination { get; }

        public BoolKind DCCoupled { get; }

        /// <summary>Whether the generator can be looped back to this channel (running state).</summary>
        public BoolKind IsLoopbackValid { get; }

        /// <summary>The terminations the connector offers (running state).</summary>
        public CustomKind<AnalogInputTermination[]> TermList { get; }

        /// <summary>The terminations a connector offers: balanced ones, the unbalanced one, or all for a looped back or chained channel.</summary>
        public static AnalogInputTermination[] TerminationsFor(AnalogConnectorType connector)
        {
            switch (connector)
            {
                case AnalogConnectorType.Balanced:
                    return BalancedTerms;
                case AnalogConnectorType.Unbalanced:
                    return UnbalancedTerms;
                default:
                    return BalancedTerms.Concat(UnbalancedTerms).ToArray();
            }
        }
    }
}
