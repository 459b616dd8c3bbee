/*
 * Drives the statebase kinds through ChangeBatch. Changes are applied as a batch, events fire once
 * the whole batch is in, a failing change rolls back the whole batch, and cached values can be
 * replayed as changes. A small CollectionKind with three children and a ListKind of it are used to
 * check active rules, list events that a listener can mirror, and XML round trips of lists and
 * custom values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.Om.Tests
{
    public class KindTests
    {
        /// <summary>
        /// Each Add registers the child with the collection and returns it, so the properties refer
        /// to the same kinds that the collection serializes and caches. Enabled starts true, Delay
        /// starts at 10 within 0..100, and Label starts as "Step".
        /// </summary>
        private sealed class StepKind : CollectionKind
        {
            public StepKind(string name) : base(name)
            {
                Enabled = Add(new BoolKind("Enabled", true));
                Delay = Add(new IntKind("Delay", 10, 0, 100));
                Label = Add(new StringKind("Label", "Step"));
            }

            public BoolKind Enabled { get; }
            public IntKind Delay { get; }
            public StringKind Label { get; }
        }

        private sealed class StepListKind : ListKind<StepKind>
        {
            /// <summary>
            /// The list hands each new item's name to the factory, and MkNew yields Step_0, Step_1
            /// and so on, as the list test shows.
            /// </summary>
            public StepListKind() : base("Steps", n => new StepKind(n)) { }
        }

        [Fact]
        public void ValueChangedOncePerCommittedChangeAndNotForEqualValue()
        {
            var kind = new IntKind("Level", 1);
            int raised = 0;
            kind.ValueChanged += (s, e) => raised++;

            // Two changes to the same kind in one batch raise ValueChanged once, and the kind ends
            // at the last value, 3.
            ChangeBatch.Commit(new ScalarChange(kind, 2), new ScalarChange(kind, 3));
            Assert.Equal(1, raised);
            Assert.Equal(3, kind.Value);

            // Setting the value the kind already holds raises no event.
            kind.Value = 3;
            Assert.Equal(1, raised);

            // Wrapping the change in a ForceableChange raises the event even though the value
            // stays 3.
            ChangeBatch.Commit(new ForceableChange(new ScalarChange(kind, 3)));
            Assert.Equal(2, raised);
        }

        [Fact]
        public void ReadOnlyViewFollowsWritableKind()
        {
            var writable = new BoolKind("Locked");
            IBoolKind_ReadOnly view = writable;
            bool seen = false;
            view.ValueChanged += (s, e) => seen = ((IBoolKind_ReadOnly)s).Value;

            ((IBoolKind_ReadWrite)writable).Value = true;

            Assert.True(view.Value);
            Assert.True(seen);
        }

        [Fact]
        public void EventsComeAfterTheWholeBatch()
        {
            var step = new StepKind("Step_0");
            var seenInHandler = new List<string>();
            step.Enabled.ValueChanged += (s, e) => seenInHandler.Add(step.Label.Value);

            // The handler for Enabled reads Label, which the batch changes after Enabled. Seeing
            // "Later" shows that handlers run only after every change in the batch has been
            // applied.
            ChangeBatch.Commit(new ScalarChange(step.Enabled, false), new ScalarChange(step.Label, "Later"));

            Assert.Equal(new[] { "Later" }, seenInHandler);
        }

        [Fact]
        public void FailedBatchIsUndoneWithoutEvents()
        {
            var step = new StepKind("Step_0");
            int raised = 0;
            step.Enabled.ValueChanged += (s, e) => raised++;

            // 500 lies outside Delay's range of 0..100, so the batch throws, and the Enabled
            // change made before it is undone as well.
            Assert.Throws<DalleVex.API.APException>(() =>
                ChangeBatch.Commit(new ScalarChange(step.Enabled, false), new ScalarChange(step.Delay, 500)));

            Assert.True(step.Enabled.Value);
            Assert.Equal(10, step.Delay.Value);
            Assert.Equal(0, raised);
        }

        [Fact]
        public void CachedValuesTellChangesAndRestoreThem()
        {
            var step = new StepKind("Step_0");
            var cached = new List<StatebaseChange>();
            // CacheValues appends changes that would restore the current values, and AnyChanges
            // compares the kinds against them.
            step.CacheValues(cached);
            Assert.False(step.AnyChanges(cached));

            step.Delay.Value = 20;
            Assert.True(step.AnyChanges(cached));

            // Committing the cached changes puts Delay back to 10.
            ChangeBatch.Commit(cached);
            Assert.Equal(10, step.Delay.Value);
            Assert.False(step.AnyChanges(cached));
        }

        [Fact]
        public void ActiveRulesRaiseActiveChangedWhenTheirResultChanges()
        {
            var step = new StepKind("Step_0");
            int raised = 0;
            // The rule makes Delay active only while Enabled is true, and passing step.Enabled
            // makes a change of Enabled re-evaluate the rule.
            step.Delay.SetActiveRule(ActiveRuleType.UserEnableDisable, () => step.Enabled.Value, step.Enabled);
            step.Delay.ActiveChanged += (s, e) => raised++;

            step.Enabled.Value = false;

            Assert.Equal(1, raised);
            Assert.False(step.Delay.IsActive());
            Assert.False(step.Delay.IsActive(ActiveRuleType.UserEnableDisable));
            // Only the UserEnableDisable rule is false, so a check for Visible still passes while
            // the overall IsActive is false.
            Assert.True(step.Delay.IsActive(ActiveRuleType.Visible));
        }

        [Fact]
        public void ListEventsLetAListenerMirrorTheList()
        {
            var list = new StepListKind();
            var mirror = new List<StepKind>();
            list.ItemInserted += (i, e) => mirror.Insert(i, e);
            // Indices are removed highest first so that earlier removals don't shift the ones
            // still to go.
            list.ItemsRemoved += indices => { foreach (int i in indices.OrderByDescending(i => i)) mirror.RemoveAt(i); };
            list.ItemMoved += (i, e) => { mirror.Remove(e); mirror.Insert(i, e); };

            StepKind a = list.MkNew(), b = list.MkNew(), c = list.MkNew();
            Assert.Equal(new[] { "Step_0", "Step_1", "Step_2" }, list.Items.Select(s => s.Name));

            // PrepareForRemove returns the removal changes and a handler to call after they are
            // committed, and the insert joins the same batch. After the batch the list is Extra,
            // Step_1, and the move to 0 gives Step_1, Extra.
            var changes = new List<StatebaseChange>(list.PrepareForRemove(new[] { a, c }, out PostRemovedHandler handler));
            changes.Add(list.MakeInsertChange(0, new StepKind("Extra")));
            ChangeBatch.Commit(changes);
            // The handler runs after the commit and disposes the removed items, which is why a is
            // disposed and b is not.
            handler();
            list.Move(b, 0);

            Assert.Equal(list.Items, mirror);
            Assert.Equal(new[] { "Step_1", "Extra" }, list.Items.Select(s => s.Name));
            Assert.True(a.IsDisposed);
            Assert.False(b.IsDisposed);
        }

        [Fact]
        public void KindsRoundTripThroughXml()
        {
            var list = new StepListKind();
            StepKind first = list.MkNew();
            first.Label.Value = "Gain";
            first.Delay.Value = 42;
            list.MkNew().Enabled.Value = false;
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("OmEnvelope");
            doc.AppendChild(root);
            // The list writes a StepList element named by its Name. It holds StepListElements with
            // one Step element per item and an element per child value, as the XPath below checks.
            list.SerializeToXml(root);

            var copy = new StepListKind();
            int inserted = 0;
            copy.ItemInserted += (i, e) => inserted++;
            var changes = new List<StatebaseChange>();
            // Deserializing only fills the change list, and nothing is inserted until the commit,
            // which raises ItemInserted once per item.
            copy.DeserializeFromXml(root.SelectSingleNode("StepList[@Name='Steps']"), changes);
            ChangeBatch.Commit(changes);

            Assert.Equal(2, inserted);
            Assert.Equal(new[] { "Gain", "Step" }, copy.Items.Select(s => s.Label.Value));
            Assert.Equal(42, copy[0].Delay.Value);
            Assert.False(copy[1].Enabled.Value);
            Assert.NotNull(root.SelectSingleNode("StepList/StepListElements/Step[@Name='Step_0']/Delay[.='42']"));
        }
    

        [Fact]
        public void CustomValuesRoundTripThroughXml()
        {
            // A BlobHandle value, a double array and a null value are written side by side under
            // one root.
            var handle = new CustomKind<DalleVex.Core.BlobHandle>("EqHandle", new DalleVex.Core.BlobHandle("Eq.csv", DalleVex.Core.BlobType.EqFile, new byte[] { 1, 2, 3 }));
            var points = new CustomKind<double[]>("SourceValues", new[] { 0.5, 100 });
            var none = new CustomKind<DalleVex.Core.BlobHandle>("ImageHandle");
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            handle.SerializeToXml(root);
            points.SerializeToXml(root);
            none.SerializeToXml(root);

            var copyHandle = new CustomKind<DalleVex.Core.BlobHandle>("EqHandle");
            var copyPoints = new CustomKind<double[]>("SourceValues");
            // This copy starts with a value, so reading the Null element must clear it rather than
            // leave it as it was.
            var copyNone = new CustomKind<DalleVex.Core.BlobHandle>("ImageHandle", handle.Value);
            var changes = new List<StatebaseChange>();
            copyHandle.DeserializeFromXml(root.SelectSingleNode("EqHandle"), changes);
            copyPoints.DeserializeFromXml(root.SelectSingleNode("SourceValues"), changes);
            copyNone.DeserializeFromXml(root.SelectSingleNode("ImageHandle"), changes);
            ChangeBatch.Commit(changes);

            Assert.Equal(handle.Value, copyHandle.Value);
            Assert.Equal(new[] { 0.5, 100 }, copyPoints.Value);
            Assert.Null(copyNone.Value);
            // A double array is written as an ArrayOfDouble element that carries its length in
            // arraySize, and a null value is written as a Null element.
            Assert.NotNull(root.SelectSingleNode("SourceValues/ArrayOfDouble[@arraySize='2']/Double"));
            Assert.NotNull(root.SelectSingleNode("ImageHandle/Null"));
        }
    }
}
