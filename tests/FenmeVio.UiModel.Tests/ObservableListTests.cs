/*
 * Checks that changes made through the handle from DelayNotification stay silent until it is
 * disposed, then come out as a single Reset. After that the list raises its usual notifications
 * again.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    public class ObservableListTests
    {
        [Fact]
        public void ChangesMadeWhileDelayedAreToldOnceAsAReset()
        {
            var list = new ObservableList<string> { "Sine" };
            var told = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => told.Add(e.Action);

            using (var delay = list.DelayNotification())
            {
                delay.Clear();
                delay.AddRange(new[] { "Square", "Noise" });
                delay.Add("Browse...");
                Assert.Empty(told);
            }

            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(told));
            Assert.Equal(new[] { "Square", "Noise", "Browse..." }, list);

            // Counting on from the one Reset, these three calls add exactly two more
            // notifications, so the total checked below is three.
            list.RemoveRange(0, 2);
            list.ReplaceList(new[] { "Sine", "Chirp" });
            list.DelayNotification().Dispose();
            Assert.Equal(new[] { "Sine", "Chirp" }, list);
            Assert.Equal(3, told.Count);
        }
    }
}
