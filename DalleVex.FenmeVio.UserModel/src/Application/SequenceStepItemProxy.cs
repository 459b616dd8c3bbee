/*
 * Wraps one SequenceStepKind as a project item. Name, visibility, checked state, help ID and
 * copy/delete/edit permission are read from the step kind, and step edits are forwarded to it. A
 * name-change notification is raised whenever the step's name changes, and also for measurement
 * steps when the collection reports a new measurement name. The event-argument classes that
 * SequenceStepCollectionProxy raises are defined here too.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static DalleVex.Common.InvokeServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class SequenceStepItemProxy : ProjectItemProxy
    {
        internal SequenceStepItemProxy(SequenceStepKind sequenceStep)
        {
            StepKind = sequenceStep;
            // Detached in Dispose.
            StepKind.NameChanged += OnNameChanged;
        }

        /// <summary>
        /// Looks up a help ID by step type and falls back to HelpContextId.NoHelp for types without
        /// an entry.
        /// </summary>
        public override HelpContextId HelpId 
        {
            get 
            {
                HelpContextId helpid;
                if (SequenceStepTypeHelpIdLookup.HelpIds.TryGetValue(StepKind.StepType,out helpid))
                {
                    return helpid;
                }
                return HelpContextId.NoHelp;
            }
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            FireNameChanged();
        }

        /// <summary>
        /// There is no backing delegate: handlers are attached straight to the step's Visible state
        /// variable, so they receive that variable as sender rather than this proxy.
        /// </summary>
        public event EventHandler VisibleChanged
        {
            add { StepKind.Visible.ValueChanged += value; }
            remove { StepKind.Visible.ValueChanged -= value; }
        }

        /// <summary>
        /// Returns null when the step's check type is Static; otherwise it returns the step's
        /// Checked state variable.
        /// </summary>
        public override IBoolKind_ReadWrite CheckedStateVar
        {
            get
            {
                return StepKind.CheckState.CheckType != CheckedStateType.Static ? StepKind.Checked : null;
            }
        }

        /// <summary>
        /// The getter reads StepName while the setter writes Name.Value; both run through DoInvoke.
        /// </summary>
        public override string Name
        {
            get
            {
                return DoInvoke(() => StepKind.StepName);
            }
            set
            {
                DoInvoke(() => StepKind.Name.Value = value);
            }
        }

        public override bool CanSetName
        {
            get
            {
                return StepKind.CanSetName;
            }
        }

        public override void Show()
        {
            using (new WaitingCursor())
            {
                if (StepKind.Context != null && StepKind.Context != OmManager.Instance.Statebase.CurrentContextRecord.Value)
                {
                    OmManager.Instance.ChangeActiveContext(StepKind.Context);
                }
            }
        }

        public override bool IsVisible
        {
            get
            {
                return StepKind.Visible.Value;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
        public SequenceStepKind StepKind { get; private set; }

        /// <summary>
        /// Fixed steps can be neither copied nor deleted.
        /// </summary>
        public override bool CanCopy
        {
            get { return StepKind.IsFixedStep == false; }
        }

        public override bool CanDelete
        {
            get { return StepKind.IsFixedStep == false; }
        }

        public bool CanEdit
        {
            get { return StepKind.CanEdit; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (StepKind != null)
            {
                StepKind.NameChanged -= OnNameChanged;
            }
        }

        public void InsertStep(SequenceStepKind step)
        {
            StepKind.InsertStep(step);
        }

        public void RemoveStep(SequenceStepKind step)
        {
            StepKind.RemoveStep(step);
        }

        public bool CanAddStep(SequenceStepType type)
        {
            return StepKind.CanAddStep(type);
        }

        public void InsertStepFromClipboardData(string getClipboardData)
        {
            StepKind.InsertStepFromClipboardData(getClipboardData);
        }

        public void MoveStep(SequenceStepKind stepKind)
        {
            StepKind.Move(stepKind);
        }

        /// <summary>
        /// Only MeasurementStepKind and AppendedMeasurementStepKind steps raise a name change; the
        /// new name is not stored here.
        /// </summary>
        public void OnMeasurementNameChanged( string name)
        {
            //Only applicable to measurement step proxies.
            if (StepKind == null)
            {
                return;
            }
            if (StepKind is MeasurementStepKind || StepKind is AppendedMeasurementStepKind)
            {
                FireNameChanged();
            }
        }
    }

    /// <summary>
    /// Index is the position among visible steps and is -1 when the inserted step is hidden.
    /// </summary>
    public class StepInsertedArgs : EventArgs
    {
        public int Index { get; private set; }
        public SequenceStepItemProxy Proxy { get; private set; }

        public StepInsertedArgs(int index, SequenceStepItemProxy proxy)
        {
            Index = index;
            Proxy = proxy;
        }
    }

    /// <summary>
    /// The proxies listed here have already been disposed by the time the event is raised.
    /// </summary>
    public class StepsRemovedArgs : EventArgs
    {
        public System.Collections.Generic.IEnumerable<SequenceStepItemProxy> Proxies { get; private set; }

        public StepsRemovedArgs(System.Collections.Generic.IEnumerable<SequenceStepItemProxy> proxies)
        {
            Proxies = proxies;
        }
    }

    /// <summary>
    /// To is the position among visible steps after the move, or -1 if the step is hidden.
    /// </summary>
    public class StepMovedArgs : EventArgs
    {
        public SequenceStepItemProxy Proxy { get; private set; }
        public int To { get; private set; }

        public StepMovedArgs(SequenceStepItemProxy proxy, int to)
        {
            Proxy = proxy;
            To = to;
        }
    }

    /// <summary>
    /// Holds only newly created proxies, not steps that already had one.
    /// </summary>
    public class StepAddedArgs : EventArgs
    {
        public System.Collections.Generic.IEnumerable<SequenceStepItemProxy> Items { get; private set; }

        public StepAddedArgs(System.Collections.Generic.IEnumerable<SequenceStepItemProxy> items)
        {
            Items = items;
        }
    }
}
