/*
 * Checks that BasicCommand asks its canExecute delegate afresh on every CanExecute call and counts
 * as always executable when given none. Also checks that Observe ties CanExecuteChanged to one
 * property of a notifying source until the command is disposed.
 */
using System.ComponentModel;
using FenmeVio.UiModel.Commands;
using Xunit;

namespace DalleVex.Common.Tests
{
    public class BasicCommandTests
    {
        [Fact]
        public void CanExecuteAndExecute_UseTheGivenDelegates()
        {
            var allowed = false;
            object executedWith = null;
            // The predicate reads the captured allowed, so changing that variable changes the next
            // answer without raising any event.
            var command = new BasicCommand(p => executedWith = p, p => allowed && p != null);

            Assert.False(command.CanExecute("x"));
            allowed = true;
            Assert.True(command.CanExecute("x"));
            Assert.False(command.CanExecute(null));

            command.Execute("x");
            Assert.Equal("x", executedWith);
            Assert.True(new BasicCommand(() => { }).CanExecute(null));
        }

        [Fact]
        public void Observe_RequeriesOnTheObservedPropertyUntilDisposed()
        {
            var source = new Source();
            var raised = 0;
            var command = new BasicCommand(() => { }, () => true).Observe(source, "IsExecuting");
            command.CanExecuteChanged += (s, e) => raised++;

            source.Raise("Other");
            // Only the named property raises CanExecuteChanged, so "Other" adds nothing and raised
            // ends at 1.
            source.Raise("IsExecuting");
            Assert.Equal(1, raised);

            command.Dispose();
            source.Raise("IsExecuting");
            Assert.Equal(1, raised);
            // Dispose removed the command's handler, leaving the source with none.
            Assert.False(source.HasHandlers);
        }

        private class Source : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public bool HasHandlers => PropertyChanged != null;

            public void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
