/*
 * Abstract base for an item shown in the project navigator, which can be passed by reference
 * across remoting boundaries. Subclasses supply the name, capability flags, visibility, validity
 * and a read-write checked-state variable. The base class raises the change and removal events and
 * implements the dispose pattern, with a finalizer as a fallback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Lifetime;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public abstract class ProjectItemProxy : MarshalByRefObject, IDisposable
    {
        public abstract bool CanCopy { get; }
        public virtual bool CanSetName { get { return true; } }
        public abstract bool CanDelete { get; }

        public abstract string Name { get; set; }
        public event EventHandler NameChanged;

        public event EventHandler IsValidChanged;
        protected void FireNameChanged()
        {
            // The handlers run while the lock on this instance is held, so any other code that
            // locks the same proxy waits until they return.
            lock (this)
            {
                if (NameChanged != null)
                    NameChanged(this, EventArgs.Empty);
            }
        }
        protected void FireIsValidChanged()
        {
            lock (this)
            {
                if (IsValidChanged != null)
                    IsValidChanged(this, EventArgs.Empty);
            }
        }


        public abstract void Show();

        /// <summary>
        /// Reads through the abstract CheckedStateVar, so it relies on the subclass returning a
        /// non-null variable.
        /// </summary>
        public bool CheckedState{ get { return CheckedStateVar.Value;} }

        public abstract bool IsVisible { get; }
        public event EventHandler IsVisibleChanged;
        protected void FireIsVisibleChanged()
        {
            lock (this)
            {
                if (IsVisibleChanged != null)
                    IsVisibleChanged(this, EventArgs.Empty);
            }
        }

        public abstract bool IsValid { get; }
        public abstract IBoolKind_ReadWrite CheckedStateVar { get; }

        public event EventHandler NodeRemoved;
        /// <summary>
        /// The given proxy, not this, is passed as the sender, so handlers can tell which node was
        /// removed.
        /// </summary>
        protected void FireNodeRemoved(ProjectItemProxy proxy)
        {
            lock (this)
            {
                if (NodeRemoved != null)
                    NodeRemoved(proxy, EventArgs.Empty);
            }
        }
        public virtual HelpContextId HelpId { get { return HelpContextId.ProjectNavigator; } }
        /// <summary>
        /// Null by default; only subclasses that override it report a signal path.
        /// </summary>
        public virtual SignalPathKind SignalPath { get { return null; } }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer, so Dispose(false) does not run again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing here. disposing is true when called from Dispose and false when called from
        /// the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        ~ProjectItemProxy()
        {
            Dispose(false);
        }



        #endregion
    }

}
