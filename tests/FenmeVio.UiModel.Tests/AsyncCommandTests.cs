/*
 * Checks AsyncCommand from two sides. An exception thrown by the asynchronous work reaches the
 * Exception event, and each value from the executing observable makes the command raise
 * CanExecuteChanged until it is disposed. Subject is a minimal IObservable<bool> whose Push hands
 * a value to every current subscriber.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenmeVio.UiModel.Commands;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    public class AsyncCommandTests
    {
        [Fact]
        public void Execute_HandsTheWorksExceptionToTheExceptionEvent()
        {
            var failed = new ManualResetEventSlim();
            Exception reported = null;
            var command = new AsyncCommand(async p =>
            {
                // Yielding first makes the throw happen after the work has gone asynchronous, so
                // it can't surface from Execute itself.
                await Task.Yield();
                throw new InvalidOperationException((string)p);
            }, p => true, null);
            command.Exception += (s, e) =>
            {
                reported = e.Exception;
                failed.Set();
            };

            command.Execute("pairing failed");

            // The event comes from the awaited task, so the test waits up to 10 seconds for it.
            Assert.True(failed.Wait(TimeSpan.FromSeconds(10)));
            Assert.IsType<InvalidOperationException>(reported);
            Assert.Equal("pairing failed", reported.Message);
        }

        [Fact]
        public void EachPushedValue_RequeriesCanExecute_UntilDisposed()
        {
            var executing = new Subject();
            var isExecuting = false;
            // The third argument is the observable the command subscribes to, and the first fact
            // passes null for it.
            var command = new AsyncCommand(p => Task.FromResult(0), p => !isExecuting, executing);
            var requeried = 0;
            command.CanExecuteChanged += (s, e) => requeried++;

            isExecuting = true;
            executing.Push(true);
            Assert.Equal(1, requeried);
            Assert.False(command.CanExecute(null));

            // Disposing unsubscribes, so the later push no longer requeries.
            command.Dispose();
            executing.Push(false);
            Assert.Equal(1, requeried);
        }

        private class Subject : IObservable<bool>
        {
            private readonly List<IObserver<bool>> _observers = new List<IObserver<bool>>();

            public void Push(bool value) => _observers.ForEach(o => o.OnNext(value));

            public IDisposable Subscribe(IObserver<bool> observer)
            {
                _observers.Add(observer);
                // The returned handle removes the observer, and command.Dispose relies on that.
                return new Unsubscriber(() => _observers.Remove(observer));
            }

            private class Unsubscriber : IDisposable
            {
                private readonly Action _action;

                public Unsubscriber(Action action) => _action = action;

                public void Dispose() => _action();
            }
        }
    }
}
