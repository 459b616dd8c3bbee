using System;
using System.Threading;
using System.Windows.Forms;
using DalleVex.Common;
using Xunit;

namespace DalleVex.Common.Tests
{
    public class InvokeServicesTests : IDisposable
    {
        private readonly Thread _uiThread;
        private InvokerForm _form;

        public InvokeServicesTests()
        {
            var ready = new ManualResetEventSlim();
            _uiThread = new Thread(() =>
            {
                _form = new InvokerForm();
                _form.Load += (s, e) =>
                {
                    InvokeServices.SetInvokerControl(_form);
                    ready.Set();
                };
                Application.Run(_form);
            });
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();
            Assert.True(ready.Wait(TimeSpan.FromSeconds(20)));
        }

        public void Dispose()
        {
            _form.Invoke(new MethodInvoker(_form.Close));
            _uiThread.Join();
        }

        [Fact]
        public void DoInvoke_RunsTheCallOnTheUiThreadAndHandsBackItsResult()
        {
            Assert.True(InvokeServices.InvokeRequired);

            var result = InvokeServices.DoInvoke(() => Thread.CurrentThread.ManagedThreadId * 10 + (InvokeServices.IsInvoking ? 1 : 0));

            Assert.Equal(_uiThread.ManagedThreadId * 10 + 1, result);
            Assert.False(InvokeServices.IsInvoking);
        }

        [Fact]
        public void DoInvoke_HandsBackTheExceptionThatTheCallThrows()
        {
            var ex = Assert.Throws<InvalidOperationException>(() => InvokeServices.DoInvoke(() => throw new InvalidOperationException("on the UI thread")));
            Assert.Equal("on the UI thread", ex.Message);
        }

        [Fact]
        public void DoInvoke_ThrowsTheErrorStoredWhileInvoking()
        {
            var stored = new TimeoutException("stored");
            var ran = false;

            var ex = Assert.Throws<TimeoutException>(() => InvokeServices.DoInvoke(() =>
            {
                InvokeServices.SetLastException(stored);
                ran = true;
            }));

            Assert.Same(stored, ex);
            Assert.True(ran);
            // The stored error is the caller's alone: the next call returns normally.
            Assert.Equal(2, InvokeServices.DoInvoke(() => 2));
        }

        [Fact]
        public void BeginInvoke_QueuesTheCallOnTheUiThread()
        {
            var done = new ManualResetEventSlim();
            var threadId = 0;

            InvokeServices.BeginInvoke(() =>
            {
                threadId = Thread.CurrentThread.ManagedThreadId;
                done.Set();
            });

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal(_uiThread.ManagedThreadId, threadId);
        }

        private class InvokerForm : Form, IInvoker
        {
            object IInvoker.Invoke(Delegate invokerDelegate)
            {
                return Invoke(invokerDelegate);
            }
        }
    }
}
