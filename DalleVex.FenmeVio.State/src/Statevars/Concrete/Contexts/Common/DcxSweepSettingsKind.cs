using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A sweep of a DCX DC output: which output, the voltages it steps through (-0.1 V to 0.1 V in
    /// 31 points unless set) and the ports that follow it.
    /// </summary>
    public class DcxSweepSettingsKind : ContainerKind
    {
        public DcxSweepSettingsKind(string name = "DcxSweepSettings")
            : base(name)
        {
            Parameter = Add(new EnumKind<DcxSweepParameter>("Parameter", DcxSweepParameter.Dcv1));
            DcvSweepParams = Add(new ValueSweepParams("DcvSweepParams", Unit.VoltDc, -0.1, 0.1, 31));
            PortSweepTable = Add(new CustomKind<byte[]>("PortSweepTable", new byte[4]));
            PortA = Add(new BoolKind("EnablePortA", true));
            PortB = Add(new BoolKind("EnablePortB", true));
            PortC = Add(new BoolKind("EnablePortC", true));
            PortD = Add(new BoolKind("EnablePortD", true));
        }

        public EnumKind<DcxSweepParameter> Parameter { get; }

        public ValueSweepParams DcvSweepParams { get; }

        /// <summary>The port bits set at each step.</summary>
        public CustomKind<byte[]> PortSweepTable { get; }

        public BoolKind PortA { get; }

        public BoolKind PortB { get; }

        public BoolKind PortC { get; }

        public BoolKind PortD { get; }
    }
}
