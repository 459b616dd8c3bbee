/*
 * Checks how a StringSetting handles an APException from its validator. Unhandled, the exception
 * reaches the caller. Marked Handled, it is dropped and the value stays unchanged. Marked Retry,
 * the listener's Changes are applied and the write is tried again. The validator refuses unless
 * _force is true, so the retry's ScalarChange is what lets the write through.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class SettingRetryTests
    {
        /// <summary>
        /// Gates the validator: while it is false, every proposal is refused.
        /// </summary>
        private readonly BoolKind _force = new BoolKind("ForceChange");
        private readonly StringKind _name = new StringKind("Name", "A");
        private readonly StringSetting _setting;

        public SettingRetryTests()
        {
            // A retried write commits the listener's changes through the state engine.
            OmManager.Initialize(null);
            // Stands for a write the instrument refuses unless it is forced.
            _setting = new StringSetting(_name, proposal =>
            {
                if (!_force.Value)
                    throw new APException("refused", APError.AnalogOutOfRange);
                return proposal;
            });
        }

        [Fact]
        public void ARefusedWriteIsRetriedWithTheListenersChangesOrDroppedOrPassedOn()
        {
            // No OnException handler is attached yet, so the refusal reaches the caller.
            Assert.Throws<APException>(() => _setting.Value = "B");

            // Handled makes the write return quietly, and Name keeps "A".
            _setting.OnException += (s, e) => e.Handled = true;
            _setting.Value = "B";
            Assert.Equal("A", _name.Value);

            // Added alongside the first handler, which still marks the exception handled; this one
            // also asks for a retry after setting _force to true, so the second attempt returns
            // "C".
            _setting.OnException += (s, e) =>
            {
                Assert.Equal(APError.AnalogOutOfRange, e.Exception.ErrorCode);
                e.Retry = true;
                e.Changes.Add(new ScalarChange(_force, true));
            };
            _setting.Value = "C";
            Assert.True(_force.Value);
            Assert.Equal("C", _name.Value);
        }
    }
}
