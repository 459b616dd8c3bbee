using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The DC level the battery current input read at its zero adjust, with no current flowing.</summary>
        public DoubleKind BatteryCurrentOffset { get; } = new DoubleKind("BatteryCurrentOffset", Unit.Volts, 0);

        /// <summary>
        /// The zero adjust of the battery current input of the active signal path: its settled DC
        /// level is taken as its offset. Refused while a measurement runs, when no input of the
        /// setup is the battery current input, and when it reads nothing.
        /// </summary>
        public void RunBatteryCurrentCal()
        {
            RunState.Value.CheckApplicationState();
            SignalPathSetupContext setup = ActiveSetup;
            int input = setup == null ? -1 : setup.InputSettings.ToList().FindIndex(i => i.InputConnector.Value == InputConnectorType.BatteryCurrent);
            if (input < 0)
                throw ApiExtensions.MakeException(APError.BatteryCurrentZeroAdjustError);
            var info = new SettlingMeterInfoCollection();
            info.Add(input, SettlingMeterType.DcLevel);
            double[] readings = BenchModeKind.MakeSettledReading(setup, info, null, true).First().Readings;
            if (readings.Length == 0 || double.IsNaN(readings[0]))
                throw ApiExtensions.MakeException(APError.BatteryCurrentZeroAdjustError);
            ChangeBatch.Commit(new ScalarChange(BatteryCurrentOffset, readings[0]));
        }
    }
}
