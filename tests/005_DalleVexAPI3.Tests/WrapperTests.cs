using System;
using System.Reflection;
using Xunit;
using Api = DalleVex.API;

namespace DalleVex.API3.Tests
{
    public class WrapperTests
    {
        // The object behind the wrapper: a plain implementation of the DalleVex.API interface.
        sealed class Connection : Api.ITedsConnectionSettings
        {
            public Api.TedsInterfaceType Interface { get; set; }
            public Api.TransducerTedsChannel Source { get; set; }
            public int MicrophoneId { get; set; }
        }

        // Wrappers are made by other wrappers only, through their internal constructor.
        static T Wrap<T>(object inner) =>
            (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { inner }, null);

        [Fact]
        public void SettingsPassThroughToTheObjectBehindUnderTheSameNames()
        {
            var inner = new Connection();
            var settings = Wrap<TedsConnectionSettings>(inner);

            settings.Interface = TedsInterfaceType.MicPowerModule;
            settings.Source = TransducerTedsChannel.Mic2Unbalanced;
            settings.MicrophoneId = 1;
            Assert.Equal(Api.TedsInterfaceType.MicPowerModule, inner.Interface);
            Assert.Equal(Api.TransducerTedsChannel.Mic2Unbalanced, inner.Source);
            Assert.Equal(1, inner.MicrophoneId);

            inner.Interface = Api.TedsInterfaceType.TelviRix1701;
            inner.Source = Api.TransducerTedsChannel.Mic1Unbalanced;
            Assert.Equal(TedsInterfaceType.TelviRix1701, settings.Interface);
            Assert.Equal(TransducerTedsChannel.Mic1Unbalanced, settings.Source);
        }
    }
}
