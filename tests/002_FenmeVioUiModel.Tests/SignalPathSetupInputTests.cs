using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    /// <summary>The input side of a signal path setup made over the first signal path of the state.</summary>
    public class SignalPathSetupInputTests
    {
        private static SignalPathSetupMeasurement NewSetup()
        {
            OmManager.Initialize(null);
            return SignalPathSetupMeasurement.Create(OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup);
        }

        [Fact]
        public void TheSerialReceiverRedrawsItsTimingDiagramWhenItsWordWidthChanges()
        {
            var setup = NewSetup();
            using (var model = new PsioRxUiModel(setup.PsioRxSettings))
            {
                var changes = 0;
                model.TimingDiagramChange += (s, e) => changes++;
                var width = setup.PsioRxSettings.WordWidthSetting;

                width.Value = width.Value == 32 ? 24 : 32;

                Assert.Equal(1, changes);
                Assert.Same(width, model.WordWidthSetting);
                Assert.Equal(typeof(PsioRxUiModel), model.type);

                model.Dispose();
                width.Value = width.Value == 32 ? 24 : 32;
                Assert.Equal(1, changes);
            }
        }
    }
}
