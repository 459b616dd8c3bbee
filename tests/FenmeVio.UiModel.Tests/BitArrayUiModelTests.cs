/*
 * Checks that BitArrayUiModel shows an IntKind port value as eight bits, least significant first.
 * The model writes single bit changes back to the port and follows later changes of the port.
 */
using System.Linq;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    public class BitArrayUiModelTests
    {
        public BitArrayUiModelTests()
        {
            // xUnit builds a new instance for each fact, so the manager is initialized before each
            // one.
            OmManager.Initialize(null);
        }

        [Fact]
        public void TheBitsFollowThePortSettingAndWriteItBitByBit()
        {
            var port = new IntKind("PortA", 0x05);
            using (var model = new BitArrayUiModel(new IntSetting(port)))
            {
                Assert.Equal(new[] { true, false, true, false, false, false, false, false }, model.Bits.Select(b => b.IsSet));

                model.Bits[7].IsSet = true;
                model.Bits[0].IsSet = false;
                // 0x05 with bit 7 set is 0x85, and with bit 0 then cleared it is 0x84.
                Assert.Equal(0x84, port.Value);

                int bitChanges = 0;
                model.Bits[1].PropertyChanged += (s, e) => bitChanges++;
                port.Value = 0x02;
                Assert.True(model.Bits[1].IsSet);
                Assert.False(model.Bits[7].IsSet);
                // Going from 0x84 to 0x02 turns bit 1 on and bit 7 off, and bit 1 notifies only
                // once.
                Assert.Equal(1, bitChanges);
            }
        }
    }
}
