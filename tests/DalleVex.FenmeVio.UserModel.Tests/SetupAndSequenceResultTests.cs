/*
 * Checks values the API and the setup measurement report for a project's signal path, and one case
 * of converting a serial file's settings into PSIO settings. The first three tests get a project
 * path or an added measurement through MeterReadingTests helpers and set record values directly.
 * The conversion test works on a literal XML document and checks the PSIO node after it has been
 * edited in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Serialization;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>Sequence results and signal path setup settings as the API and a converted serial file show them.</summary>
    public class SetupAndSequenceResultTests
    {
        [Fact]
        public void ASweepsSequenceResultHasTheDataItsGettersReadAtTheSameIndex()
        {
            // Adds a stepped frequency sweep measurement; 10 points are set below and checked
            // against the result.
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SteppedFrequencySweep);
            var context = (SteppedFrequencySweepContext)item.ContextRecord;
            context.SweepParams.Points.Value = 10;
            context.Generator.On.Value = true;
            // Runs the sweep so the result holds measured data.
            item.Run();

            // First throws if the sweep has no Level vs Frequency result.
            SequenceResult level = item.SequenceResults.Cast<SequenceResult>().First(r => r.ResultType == MeasurementResultType.LevelVsFrequency);
            // The measured data at the API's first index (1), read by HasData and the getters alike.
            Assert.Equal(10, level.GetXValues(0, VerticalAxis.Left, SourceDataType.Measured, 1).Length);
            Assert.True(level.HasData(SourceDataType.Measured, 1));
        }

        [Fact]
        public void AnAsioProfileWhoseMappedChannelIsOfferedHasNoInvalidChannels()
        {
            SignalPathProxy path = MeterReadingTests.NewProjectPath();
            // The setup measurement through which the API reports the ASIO settings.
            var setup = (SignalPathSetupMeasurement)path.MeasurementContextItems.First().GetMeasurement(true);
            AsioKind asio = ((SignalPathSetupContext)path.MeasurementContextItems.First().ContextRecord).AsioSettings;
            var offered = new ChannelInfo { channel = 0, isInput = true, channelName = "In 1" };
            asio.Profiles.SetActiveProfile(new RegisteredDriverInfo("Loopback", Guid.NewGuid(), null));
            // The same channel is both mapped and offered, so the profile has no channel left
            // without a match.
            asio.ActiveProfile.Value.MappedInputChannels.MapChannelChanges(new List<ChannelInfo> { offered });
            asio.ActiveProfile.Value.InputChannels.Value = new List<ChannelInfo> { offered };

            Assert.False(setup.AsioSettings.ActiveDevice.HasInvalidChannels);
        }

        [Fact]
        public void TheUnbalancedOutputWithBiasIsTerminatedByTheUnbalancedImpedance()
        {
            SignalPathProxy path = MeterReadingTests.NewProjectPath();
            var setup = (SignalPathSetupMeasurement)path.MeasurementContextItems.First().GetMeasurement(true);
            ((SignalPathSetupContext)path.MeasurementContextItems.First().ContextRecord).OutputConnector.Value = OutputConnectorType.Analog_Unbal_Vbias;

            // Same checks reference identity: the termination setting must be the unbalanced
            // source impedance setting object itself.
            Assert.Same(setup.AnalogUnbalSourceImpedanceSetting, setup.AnalogOutputTermSetting);
        }

        [Fact]
        public void ASerialFileOfSixteenChannelsOnSeveralLinesConvertsItsOtherSettings()
        {
            var document = new XmlDocument();
            document.LoadXml("<Files><SerialTxVars><NumChannels>Sixteen</NumChannels><SingleDataLine>false</SingleDataLine>" +
                "<WordWidth>32</WordWidth><BitDepth>24</BitDepth><Justification>RightJustified</Justification></SerialTxVars>" +
                "<PsioTx><NumDataLines>1</NumDataLines><NumChannelsPerDataLine>2</NumChannelsPerDataLine><WordWidth>16</WordWidth>" +
                "<FrameShift>NoShift</FrameShift><FrameDelay>0</FrameDelay><Justification>LeftJustified</Justification></PsioTx></Files>");
            XmlNode psio = document.SelectSingleNode("//PsioTx");

            // Reads the SerialTxVars node and writes the converted values into the PsioTx node.
            SerialToPsioFileConverter.ConvertDsioEnvelopeToPsio(document.SelectSingleNode("//SerialTxVars"), psio);

            // The channel layout has no PSIO form and stays; the word width and the right justification's shift convert.
            Assert.Equal("1", psio["NumDataLines"].InnerText);
            Assert.Equal("2", psio["NumChannelsPerDataLine"].InnerText);
            Assert.Equal("32", psio["WordWidth"].InnerText);
            Assert.Equal("ShiftCustom", psio["FrameShift"].InnerText);
            // Right justification of 24 bits in a 32-bit word gives a shift of 32 minus 24, which
            // is 8.
            Assert.Equal("8", psio["FrameDelay"].InnerText);
            Assert.Equal("Custom", psio["Justification"].InnerText);
        }
    }
}
