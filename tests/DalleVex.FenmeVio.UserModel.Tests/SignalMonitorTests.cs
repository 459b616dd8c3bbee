/*
 * Connects the user model to a demo-mode instrument of a given model, then checks that the
 * project's monitor models report what its digital outputs send: S/PDIF channel status, HDMI audio
 * info frames and CEC acknowledgements, and PDM control codes. Connect starts the engine, the
 * monitors and streaming. Setup puts the active signal path's output and first input on the same
 * connector. Each test changes output settings and calls DoIdleWork so the monitors refresh, then
 * asserts. Every test ends by reconnecting as the demo model that SequenceRunTests uses, whatever
 * model it connected.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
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
            // Removes FENMEVIO_INSTRUMENT before the model starts, as SequenceRunTests does.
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

        /// <summary>
        /// Runs in each test's finally, so later tests find the model they connect with even after
        /// a failed assertion.
        /// </summary>
        private static void Reconnect(UserModel model) =>
            model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });

        /// <summary>The signal path setup of the new project's active signal path, its output and first input on the connector given.</summary>
        private static SignalPathSetupMeasurement Setup(UserModel model, OutputConnectorType output, InputConnectorType input)
        {
            // The setup context is changed directly; the measurement returned below reads that
            // same setup through the first context item.
            SignalPathSetupContext context = model.Project.Statebase.ActiveSetup;
            context.OutputConnector.Value = output;
            context.InputSettings[0].InputConnector.Value = input;
            return (SignalPathSetupMeasurement)model.Project.GetActiveSignalPath().MeasurementContextItems.First().GetMeasurement(true);
        }

        [Fact]
        public void TheStatusBitsMonitorShowsTheChannelStatusTheDigitalOutputSends()
        {
            UserModel model = Connect(HwModel.AP2722);
            try
            {
                var sent = Setup(model, OutputConnectorType.DigitalUnbalanced, InputConnectorType.DigitalUnbalanced).SpdifOutputSettings.MetadataSettings;
                // With automatic status bits off, the sampling frequency set below is what the
                // output sends.
                sent.AutoStatusBits = false;
                StatusBitsMonitorModel monitor = model.Project.StatusBitsMonitor;
                // Two frequencies in turn, so a reading left from the first cannot satisfy the
                // second.
                foreach (StatusBitsSamplingFrequencyConsumer frequency in new[] { StatusBitsSamplingFrequencyConsumer.Frequency96k, StatusBitsSamplingFrequencyConsumer.Frequency44k })
                {
                    sent.StatusBits.ConsumerSettings.SamplingFrequency = frequency;

                    // The monitor only picks up the new status during idle work.
                    model.DoIdleWork();

                    Assert.Equal(frequency, monitor.StatusBitsA.ConsumerValues.SamplingFrequency);
                    Assert.Equal(ChannelStatusValidity.Valid, monitor.ValidityA);
                }
            }
            finally
            {
                Reconnect(model);
            }
        }

        [Fact]
        public void AutoStatusBitsIndicateTheDigitalOutputsSampleRate()
        {
            UserModel model = Connect(HwModel.AP2722);
            try
            {
                var sent = Setup(model, OutputConnectorType.DigitalUnbalanced, InputConnectorType.DigitalUnbalanced).SpdifOutputSettings.MetadataSettings;
                sent.AutoStatusBits = true;
                // A hand-set 32 kHz that automatic mode must override.
                sent.StatusBits.ConsumerSettings.SamplingFrequency = StatusBitsSamplingFrequencyConsumer.Frequency32k;
                // The output runs at 96000, so the automatic status should report 96 kHz.
                model.Project.Statebase.ActiveSetup.OutputSampleRate.Value = 96000;

                model.DoIdleWork();

                // The status the output sends is made from its rate, not the bits set by hand.
                Assert.Equal(StatusBitsSamplingFrequencyConsumer.Frequency96k, model.Project.StatusBitsMonitor.StatusBitsA.ConsumerValues.SamplingFrequency);
            }
            finally
            {
                Reconnect(model);
            }
        }

        [Fact]
        public void TheHdmiMonitorShowsTheInfoFrameTheHdmiOutputSendsAndWhetherACecMessageIsAcknowledged()
        {
            UserModel model = Connect(HwModel.TelviRix526);
            try
            {
                var frames = Setup(model, OutputConnectorType.DigitalHdmi, InputConnectorType.DigitalHdmi).HdmiOutSettings.OutputMetadata.InternalAudioInfoFrames;
                HdmiMonitorModel monitor = model.Project.HdmiMonitor;
                // Six channels then two, so a stale info frame cannot pass the second check.
                foreach (AudioInfoFrameChannelCount channels in new[] { AudioInfoFrameChannelCount.SixChannel, AudioInfoFrameChannelCount.TwoChannel })
                {
                    frames.ChannelCount = channels;

                    model.DoIdleWork();

                    Assert.Equal(channels, monitor.AudioInfoFrameValues.ChannelCount);
                }

                // Nothing is attached to the stand-in's HDMI port: a broadcast ping goes through, the TV does not acknowledge one.
                monitor.CecMessageType = CecMessageSendType.Ping;
                monitor.SendCecMessageFrom = CecMessageSendFrom.Source;
                monitor.CecMessageFollower = CecDeviceType.DeviceTypeBroadcast;
                Assert.Equal(CecSendResult.Success, monitor.SendCecMessage());
                monitor.CecMessageFollower = CecDeviceType.DeviceTypeTv;
                Assert.Equal(CecSendResult.Nak, monitor.SendCecMessage());
            }
            finally
            {
                Reconnect(model);
            }
        }

        [Fact]
        public void ThePdmMonitorShowsTheWatchedControlCodeOnceTheInstrumentSendsItAsOftenOnItsEdgeAndBitOrder()
        {
            UserModel model = Connect(HwModel.TelviRix511);
            try
            {
                PdmMonitorModel monitor = model.Project.PdmMonitor;
                // The monitor watches for code 0x4B seen three times, sent LSB first on the rising
                // edge.
                monitor.MonitorCode.On = true;
                monitor.MonitorCode.ControlCodeValue = 0x4B;
                monitor.MonitorCode.ControlCodeCount = 3;
                monitor.MonitorCode.MsbFirst = false;
                monitor.MonitorCode.ReceiveEdge = PdmControlCodeEdge.Rising;
                var codes = monitor.OutputControlCodes;
                // The code is queued with a count of 2, below the watched count of 3, with the
                // same bit order and edge.
                codes.Add(0x4B, 2);
                codes.MsbFirst = false;
                codes.SendEdge = PdmControlCodeEdge.Rising;
                model.DoIdleWork();
                // Idle work activates the codes, but nothing has been sent yet, so nothing is
                // observed.
                Assert.True(codes.Active.Value);
                Assert.False(monitor.MonitorCode.Observed);

                codes.Send();
                model.DoIdleWork();
                // Sending the code twice does not reach the watched count of three.
                Assert.False(monitor.MonitorCode.Observed);
                // Raises the repetitions to 3, matching the watch, so the next send is observed.
                codes.SetRepetitions(1, 3);
                codes.Send();
                model.DoIdleWork();
                Assert.True(monitor.MonitorCode.Observed);
                codes.MsbFirst = true;
                codes.Send();
                model.DoIdleWork();
                // Observed follows the latest send: with MSB first the bits arrive in the other
                // order and it reads false again.
                Assert.False(monitor.MonitorCode.Observed);
                codes.MsbFirst = false;
                codes.SendEdge = PdmControlCodeEdge.Falling;
                codes.Send();
                model.DoIdleWork();
                // The bit order matches again, but sending on the falling edge also misses the
                // rising-edge watch.
                Assert.False(monitor.MonitorCode.Observed);
            }
            finally
            {
                Reconnect(model);
            }
        }
    }
}
