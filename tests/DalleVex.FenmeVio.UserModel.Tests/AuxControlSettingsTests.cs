/*
 * Checks how AuxControlSettings keeps an On, Off or DontCare state for each aux line and matches a
 * line reading against those states, as the OK/pass aux control of the sequence's properties does.
 * A reading fires the function only when every On line is high and every Off line is low.
 * ByteValue replaces all states at once, and Reset sets them back to DontCare.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class AuxControlSettingsTests
    {
        public AuxControlSettingsTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void AnAuxInputFiresOnlyOnAReadingWithItsLinesHighAndLow()
        {
            var ok = new AuxControlSettings(OmManager.Instance.Statebase.Sequencer.SequenceProperties.AuxControlForOkPass);
            ok.SetState(AuxControlBit.Bit1, AuxControlState.On);
            // Index 2 is a different line from Bit2, which stays DontCare; the assertions fit Bit1
            // being index 0 and Bit2 being index 1.
            ok.SetState(2, AuxControlState.Off);
            Assert.Equal(AuxControlState.DontCare, ok.GetState(AuxControlBit.Bit2));

            int calls = 0;
            // 0b1111_1011 has bit 0 high and bit 2 low, which matches On and Off, so the call
            // fires; the next two readings leave bit 0 low and do not fire, so the count stays 1.
            Assert.True(ok.CallFunctionOnGpiReading(() => calls++, 0b1111_1011));
            Assert.False(ok.CallFunctionOnGpiReading(() => calls++, 0b0000_0100));
            Assert.False(ok.CallFunctionOnGpiReading(() => calls++, 0b0000_0000));
            Assert.Equal(1, calls);

            // 0x05 sets bits 0 and 2, so index 2 reads On; bit 1, which is Bit2, is clear and
            // reads Off, not DontCare.
            ok.ByteValue = 0x05;
            Assert.Equal(AuxControlState.On, ok.GetState(2));
            Assert.Equal(AuxControlState.Off, ok.GetState(AuxControlBit.Bit2));
            ok.Reset();
            Assert.Equal(AuxControlState.DontCare, ok.GetState(0));
        }
    }
}
