/*
 * Shows that the relay returned by APEvents.AddAppClosingHandler passes an
 * ApplicationClosingEventArgs to every handler of a multicast delegate, and that it returns even
 * when each handler closes its open form during the call. The handler is removed and the forms
 * disposed in finally, so a failed check leaves nothing registered for later tests.
 */
using System.Windows.Forms;
using Xunit;

namespace DalleVex.API.Tests
{
    public class APEventsTests
    {
        private class ClosingForm : Form
        {
            public string Notice;

            public void OnAppClosing(object sender, ApplicationClosingEventArgs e)
            {
                Notice = e.Message;
                Close();
            }
        }

        [Fact]
        public void A_form_that_closes_on_the_closing_notice_gets_it_and_the_relay_returns()
        {
            var first = new ClosingForm();
            var second = new ClosingForm();
            first.Show();
            second.Show();
            ApplicationClosingEventHandler handler = first.OnAppClosing;
            handler += second.OnAppClosing;
            ApplicationClosingEventHandler relay = APEvents.AddAppClosingHandler(handler);
            try
            {
                relay(null, new ApplicationClosingEventArgs("closing"));

                Assert.Equal("closing", first.Notice);
                Assert.Equal("closing", second.Notice);
            }
            finally
            {
                APEvents.RemoveAppClosingHandler(handler);
                first.Dispose();
                second.Dispose();
            }
        }
    }
}
