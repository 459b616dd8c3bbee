using System;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The monitors of the models that carry their hardware, on the stand-in in demo mode, as their windows read them from the project's monitor models.</summary>
    public class SignalMonitorTests
    {
        private static UserModel Connect(HwModel model)
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            UserModel started = MeasurementRunTests.Started(() => new ProjectFileTests.Host(Path.Combine(Path.GetTempPath(), "um-monitor-preferences.xml")));
            started.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = model } });
            started.TelviRix.CreateNewProject();
            // As the first project does (another test may have started the engine anew since), and the main window once it follows the project.
            OmManager.Instance.FinishStartup();
            OmManager.Instance.StartMonitors();
            OmManager.Instance.EnableStreaming(true);
            return started;
        }

        private static void Reconnect(UserModel model) =>
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });

        [Fact]
        public void ThePdmMonitorShowsTheWatchedControlCodeOnceTheInstrumentSendsItAsOftenOnItsEdgeAndBitOrder()
        {
            UserModel model = Connect(HwModel.TelviRix511);
            try
            {
                PdmMonitorModel monitor = model.Project.PdmMonitor;
                monitor.MonitorCode.On = true;
                monitor.MonitorCode.ControlCodeValue = 0x4B;
                monitor.MonitorCode.ControlCodeCount = 3;
                monitor.MonitorCode.MsbFirst = false;
                monitor.MonitorCode.ReceiveEdge = PdmControlCodeEdge.Rising;
                var codes = monitor.OutputControlCodes;
                codes.Add(0x4B, 2);
                codes.MsbFirst = false;
                codes.SendEdge = PdmControlCodeEdge.Rising;
                model.DoIdleWork();
                Assert.True(codes.Active.Value);
                Assert.False(monitor.MonitorCode.Observed);

                codes.Send();
                model.DoIdleWork();
                Assert.False(monitor.MonitorCode.Observed);
                codes.SetRepetitions(1, 3);
                codes.Send();
                model.DoIdleWork();
                Assert.True(monitor.MonitorCode.Observed);
                codes.MsbFirst = true;
                codes.Send();
                model.DoIdleWork();
                Assert.False(monitor.MonitorCode.Observed);
                codes.MsbFirst = false;
                codes.SendEdge = PdmControlCodeEdge.Falling;
                codes.Send();
                model.DoIdleWork();
                Assert.False(monitor.MonitorCode.Observed);
            }
            finally
            {
                Reconnect(model);
            }
        }
    }
}
