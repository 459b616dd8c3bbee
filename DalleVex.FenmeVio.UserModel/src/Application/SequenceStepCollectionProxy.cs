/*
 * Mirrors a SequenceStepCollectionKind's ordered steps as a list of SequenceStepItemProxy objects.
 * It keeps that list aligned with the underlying collection by handling the collection's insert,
 * move, add, remove and multi-insert events, then re-raises most of them as its own events, with
 * positions counted among visible steps only. Every proxy it creates gets a VisibleChanged handler
 * that raises SequenceStepsChanged. Insert, Remove, Move and clipboard insertion are only
 * forwarded to the underlying collection, so _steps changes only when that collection's events
 * reach the handlers here. Dispose detaches all handlers and disposes every proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static DalleVex.Common.InvokeServices;
using DalleVex.Om.Common;
using SequenceStepKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Enumeration and IndexOf(SequenceStepItemProxy) cover every proxy, hidden ones included; use
    /// VisibleSteps for what a view shows.
    /// </summary>
    public class SequenceStepCollectionProxy : ProjectItemProxy, IEnumerable<SequenceStepItemProxy>
    {
        private SequenceStepCollectionKind _stepCollectionKind;
        private readonly string _name;
        /// <summary>
        /// Index arguments from the collection's events are applied to this list directly, so it
        /// must keep the same order as the underlying collection.
        /// </summary>
        private readonly List<SequenceStepItemProxy> _steps;
        private readonly HelpContextId _helpId;

        internal SequenceStepCollectionProxy(SequenceStepCollectionKind stepCollectionKind, string name, HelpContextId helpId)
        {
            _stepCollectionKind = stepCollectionKind;
            _name = name;
            _helpId = helpId;
            // Handlers are attached before the initial fill below; Dispose detaches the same five.
            _stepCollectionKind.ItemInserted += OnSequenceStepsInserted;
            _stepCollectionKind.ItemMoved += OnSequenceStepsMoved;
            _stepCollectionKind.ItemsAdded += OnSequenceStepsAdded;
            _stepCollectionKind.ItemsRemoved += OnSequenceStepsRemoved;
            _stepCollectionKind.MultipleItemsInserted += OnSequenceStepsMultipleInserted;

            _steps = new List<SequenceStepItemProxy>();
            // Builds the starting proxies from the collection's current contents; later changes
            // arrive only through the handlers above.
            AddSequenceSteps();
        }

        public override HelpContextId HelpId { get { return _helpId; } }

        public event EventHandler SequenceStepsChanged;
        public event EventHandler<StepInsertedArgs> StepInserted;
        public event EventHandler<StepsRemovedArgs> StepsRemoved;
        public event EventHandler<StepMovedArgs> StepMoved;
        public event EventHandler<StepAddedArgs> StepsAdded;

        private void AddSequenceSteps()
        {
            foreach (var t in _stepCollectionKind)
            {
                var s = new SequenceStepItemProxy(t);
                s.VisibleChanged += OnSequenceStepVisibleChanged;
                _steps.Add(s);
            }
        }

        /// <summary>
        /// Reads the underlying Items rather than _steps and keeps only non-fixed, visible,
        /// unchecked step kinds.
        /// </summary>
        public IEnumerable<SequenceStepKind> GetUnusedSequenceSteps()
        {
            var list = new List<SequenceStepKind>();
            foreach (var concreteKind in _stepCollectionKind.Items)
            {
                if (concreteKind.IsFixedStep == false && concreteKind.Visible.Value && concreteKind.Checked.Value == false)
                {
                    list.Add(concreteKind);
                }
            }
            return list;
        }

        public override bool CanSetName { get { return false; } }

        /// <summary>
        /// Edits a copy and swaps it in at the end. Each tuple reuses the proxy already held for
        /// that kind, or makes a new one, removes it from its old place and inserts it at Item1.
        /// Tuples apply in order, so each index refers to the list as the earlier tuples left it.
        /// Example: [A,B,C] with (0,C) gives [C,A,B]. Only SequenceStepsChanged is raised here, not
        /// StepInserted.
        /// </summary>
        private void OnSequenceStepsMultipleInserted(IEnumerable<Tuple<int, SequenceStepKind>> items)
        {
            var newSteps = new List<SequenceStepItemProxy>(_steps);
            foreach (var step in items)
            {
                var newProxy = _steps.FirstOrDefault(s => s.StepKind == step.Item2);
                if (newProxy == null)
                {
                    newProxy = new SequenceStepItemProxy(step.Item2);
                    newProxy.VisibleChanged += OnSequenceStepVisibleChanged;
                }
                newSteps.Remove(newProxy);
                newSteps.Insert(step.Item1, newProxy);
            }
            _steps.Clear();
            _steps.AddRange(newSteps);
            FireSequenceStepsChanged();
        }

        private void OnSequenceStepsRemoved(IEnumerable<int> indeces)
        {
            var removedVisibleIndeces = new List<int>();
            // Indexes are resolved to proxies before anything is removed, so earlier removals
            // cannot shift later lookups; indexes 1 and 2 on [A,B,C] give B and C.
            var removed = indeces.ToList().Select(indece => _steps[indece]).ToList();
            foreach (var proxy in removed)
            {
                removedVisibleIndeces.Add(VisibleSteps.IndexOf(proxy));
                proxy.VisibleChanged -= OnSequenceStepVisibleChanged;
                // Proxies are disposed before StepsRemoved is raised, so handlers receive already
                // disposed proxies.
                proxy.Dispose();
                _steps.Remove(proxy);
            }
            if (StepsRemoved != null)
            {
                StepsRemoved(this, new StepsRemovedArgs(removed));
            }
        }

        /// <summary>
        /// Only kinds with no existing proxy get a new one, appended at the end; kinds already
        /// present keep their place and are left out of StepAddedArgs.
        /// </summary>
        private void OnSequenceStepsAdded(IEnumerable<SequenceStepKind> items)
        {
            var newSteps = new List<SequenceStepItemProxy>();
            foreach (var step in items)
            {
                var newProxy = _steps.FirstOrDefault(s => s.StepKind == step);
                if (newProxy == null)
                {
                    newProxy = new SequenceStepItemProxy(step);
                    newProxy.VisibleChanged += OnSequenceStepVisibleChanged;
                    newSteps.Add(newProxy);
                }
            }
            _steps.AddRange(newSteps);
            if (StepsAdded != null)
            {
                StepsAdded(this, new StepAddedArgs(newSteps));
            }
        }

        private void OnSequenceStepVisibleChanged(object sender, EventArgs e)
        {
            FireSequenceStepsChanged();
        }

        /// <summary>
        /// Moves the existing proxy for the kind, or creates one if none exists, to toindex in the
        /// full list. The reported index is its position among visible steps, or -1 if the step is
        /// hidden.
        /// </summary>
        private void OnSequenceStepsMoved(int toindex, SequenceStepKind elem)
        {
            var moveProxy = _steps.FirstOrDefault(p => p.StepKind == elem);
            if (moveProxy != null)
            {
                _steps.Remove(moveProxy);
            }
            else
            {
                moveProxy = new SequenceStepItemProxy(elem);
                moveProxy.VisibleChanged += OnSequenceStepVisibleChanged;
            }

            _steps.Insert(toindex, moveProxy);
            int index = VisibleSteps.IndexOf(moveProxy);

            if (StepMoved != null)
            {
                StepMoved(this, new StepMovedArgs(moveProxy, index));
            }
        }

        /// <summary>
        /// Always creates a fresh proxy, even if one already exists for this kind. The reported
        /// index counts visible steps only and is -1 when the new step is hidden.
        /// </summary>
        private void OnSequenceStepsInserted(int index, SequenceStepKind elem)
        {
            var newProxy = new SequenceStepItemProxy(elem);
            newProxy.VisibleChanged += OnSequenceStepVisibleChanged;
            _steps.Insert(index, newProxy);
            var visibleIndex = VisibleSteps.IndexOf(newProxy);

            if (StepInserted != null)
            {
                StepInserted(this, new StepInsertedArgs(visibleIndex, newProxy));
            }
        }

        /// <summary>
        /// Builds a new filtered list on each call, so its positions differ from _steps positions
        /// whenever hidden steps exist.
        /// </summary>
        public List<SequenceStepItemProxy> VisibleSteps
        {
            get { return _steps.Where(sequenceStepItemProxy => sequenceStepItemProxy.IsVisible).ToList(); }
        }

        private void FireSequenceStepsChanged()
        {
            // Locking on this makes concurrent callers raise the event one at a time.
            lock (this)
            {
                if (SequenceStepsChanged != null)
                {
                    SequenceStepsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// selectedSteps is indexed by position among the copyable, visible (and checked, if
        /// required) steps, the same filter GetCopyStepName and GetCanCopyCount use, so it needs
        /// GetCanCopyCount entries. Example: for [A fixed, B, C unchecked, D] with
        /// stepMustBeChecked true, only B and D qualify, and selectedSteps[1] picks D.
        /// </summary>
        public void CopyStepsToClipboard(bool[] selectedSteps, bool stepMustBeChecked)
        {
            var stepKinds = new List<SequenceStepKind>();
            int index = 0;
            foreach (var step in _steps)
            {
                if (step.CanCopy && step.IsVisible)
                {
                    if (!stepMustBeChecked || step.CheckedStateVar.Value)
                    {
                        if (selectedSteps[index])
                        {
                            stepKinds.Add(step.StepKind);
                        }
                        index++;
                    }
                }
            }
            SequenceStepCollection.CopyToClipboard(stepKinds);
        }

        /// <summary>
        /// Counts only steps passing the same filter as CopyStepsToClipboard; returns String.Empty
        /// when stepNum is past the last of them.
        /// </summary>
        public string GetCopyStepName(int stepNum, bool stepMustBeChecked)
        {
            int index = 0;
            foreach (var step in _steps)
            {
                if (step.CanCopy && step.IsVisible)
                {
                    if (!stepMustBeChecked || step.CheckedStateVar.Value)
                    {
                        if (index == stepNum)
                        {
                            return step.Name;
                        }
                        index++;
                    }
                }
            }
            return String.Empty;
        }

        public int GetCanCopyCount(bool stepMustBeChecked)
        {
            return _steps.Count(s => s.CanCopy && s.IsVisible && (!stepMustBeChecked || s.CheckedStateVar.Value));
        }

        public override bool CanCopy { get { return false; } }
        public override bool CanDelete { get { return false; } }

        public override string Name
        {
            get { return _name; }
            // Assignments are ignored, matching CanSetName returning false.
            set { }
        }

        /// <summary>
        /// Changes the active context only when the collection has one and it is not already
        /// current.
        /// </summary>
        public override void Show()
        {
            using (new WaitingCursor())
            {
                if (_stepCollectionKind.Context != null &&
                    _stepCollectionKind.Context != OmManager.Instance.Statebase.CurrentContextRecord.Value)
                {
                    OmManager.Instance.ChangeActiveContext(_stepCollectionKind.Context);
                }
            }
        }

        /// <summary>
        /// A collection with no context is always visible; otherwise it follows that context's
        /// active state.
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                return _stepCollectionKind.Context == null || _stepCollectionKind.Context.IsActive.Value;
            }
        }

        public override bool IsValid
        {
            get
            {
                return _stepCollectionKind.Context == null || _stepCollectionKind.Context.IsValid.Value;
            }
        }

        public override IBoolKind_ReadWrite CheckedStateVar { get { return null; } }
        public int Length { get { return _steps.Count; } }
        public MeasurementContextKind Context { get { return _stepCollectionKind.Context; } }

        /// <summary>
        /// Base disposal runs first; then the collection handlers are detached, the reference
        /// cleared, and each proxy unhooked and disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_stepCollectionKind != null)
            {
                _stepCollectionKind.ItemInserted -= OnSequenceStepsInserted;
                _stepCollectionKind.ItemMoved -= OnSequenceStepsMoved;
                _stepCollectionKind.ItemsAdded -= OnSequenceStepsAdded;
                _stepCollectionKind.ItemsRemoved -= OnSequenceStepsRemoved;
                _stepCollectionKind.MultipleItemsInserted -= OnSequenceStepsMultipleInserted;
            }
            _stepCollectionKind = null;
            foreach (var step in _steps)
            {
                step.VisibleChanged -= OnSequenceStepVisibleChanged;
                step.Dispose();
            }
            _steps.Clear();
        }

        public IEnumerator<SequenceStepItemProxy> GetEnumerator()
        {
            return _steps.GetEnumerator();
        }

        public int IndexOf(SequenceStepItemProxy stepProxy)
        {
            return _steps.IndexOf(stepProxy);
        }

        /// <summary>
        /// Asks the underlying collection, so the result counts all steps, hidden ones included.
        /// </summary>
        public int IndexOf(SequenceStepKind step)
        {
            return _stepCollectionKind.IndexOf(step);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool CanAddStep(SequenceStepType type)
        {
            return _stepCollectionKind.CanAddStep(type);
        }

        public void Insert(int index, SequenceStepKind step)
        {
            _stepCollectionKind.Insert(index, step);
        }

        public void Remove(SequenceStepKind step)
        {
            _stepCollectionKind.Remove(step);
        }

        public void InsertStepFromClipboardData(string getClipboardData)
        {
            _stepCollectionKind.InsertStepFromClipboardData(getClipboardData, -1);
        }

        public void Move(SequenceStepKind step, int toIndex)
        {
            _stepCollectionKind.Move(step, toIndex);
        }

        /// <summary>
        /// Passes the new name to every proxy; only measurement step proxies act on it.
        /// </summary>
        public void OnMeasurementNameChanged(string name)
        {
            //This is called when the measurement name is changed and I wish to check if I have a measurement step and
            //then alert all proxies if they are based on updating their name.
            if (_steps == null)
            {
                return;
            }
            foreach (var step in _steps)
            {
                step.OnMeasurementNameChanged(name);
            }
        }
    }
}
