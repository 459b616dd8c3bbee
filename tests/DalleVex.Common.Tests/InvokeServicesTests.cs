/*
 * Runs InvokeServices against a real WinForms message loop. The fixture starts one STA thread that
 * shows a form, registers the form as the invoker once it has loaded, and closes it after the
 * class's tests finish. The tests call from the test thread and check where each call ran, what
 * came back and which exceptions crossed over. The invoker is set through a static call, so the
 * whole class shares that one form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DalleVex.Common;
using Xunit;

namespace DalleVex.Common.Tests
{
    /// <summary>One UI thread (a form running its message loop) for all the tests of the class.</summary>
    public sealed class UiThreadFixture : IDisposable
    {
        private InvokerForm _form;

        public UiThreadFixture()
        {
            var ready = new ManualResetEventSlim();
            UiThread = new Thread(() =>
            {
                _form = new InvokerForm();
                // Registering in Load waits until the form's handle exists, which Control.Invoke
                // needs.
                _form.Load += (s, e) =>
                {
                    InvokeServices.SetInvokerControl(_form);
                    ready.Set();
                };
                Application.Run(_form);
            });
            UiThread.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the loop fails to end.
            UiThread.IsBackground = true;
            UiThread.Start();
            // A minute is allowed for the thread and form to start; the constructor fails
            // otherwise.
            Assert.True(ready.Wait(TimeSpan.FromSeconds(60)));
        }

        public Thread UiThread { get; }

        public void Dispose()
        {
            // Close has to run on the UI thread, so it goes through Invoke. Closing the main form
            // ends Application.Run and lets the thread finish.
            _form.Invoke(new MethodInvoker(_form.Close));
            UiThread.Join(TimeSpan.FromSeconds(10));
        }

        private class InvokerForm : Form, IInvoker
        {
            object IInvoker.Invoke(Delegate invokerDelegate)
            {
                return Invoke(invokerDelegate);
            }
        }
    }

    public class InvokeServicesTests : IClassFixture<UiThreadFixture>
    {
        private readonly Thread _uiThread;

        public InvokeServicesTests(UiThreadFixture fixture)
        {
            _uiThread = fixture.UiThread;
        }

        [Fact]
        public void DoInvoke_RunsTheCallOnTheUiThreadAndHandsBackItsResult()
        {
            Assert.True(InvokeServices.InvokeRequired);

            // Encodes two facts in one number; for example, with UI thread id 7 and IsInvoking
            // true, the result is 71.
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
    }
}
