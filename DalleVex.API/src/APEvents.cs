#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DalleVex.API
{
    /// <summary>
    /// Remotable relay that forwards an incoming event to every local subscriber. Each call runs on
    /// the UI thread of the form that owns the subscriber, or directly when no open form owns it.
    /// </summary>
    internal class LocalEventWrapper : MarshalByRefObject
    {
        /// <summary>
        /// Overrides InitializeLifetimeService to return a null lease with an
        /// infinite life time.
        /// </summary>
        /// <returns></returns>
        [SecurityCritical]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Without this the remoting lease would expire and the remote side could no longer
            // reach this relay.
            return null; // null LifetimeService object indicates an infinite lifetime.
        }

        public void Release()
        {
            RemotingServices.Disconnect(this);
        }

        public event EventHandler LocalEvent;

        public void LocalHandler(object obj, EventArgs e)
        {
            // Serializes dispatch, so two incoming events never interleave their calls to
            // subscribers.
            lock (this)
            {
                if (LocalEvent != null)
                {
                    var wasCalled = false;

                    // The subscriber list and the open forms are copied first, so that handlers
                    // which subscribe, unsubscribe or close forms cannot change the collections
                    // being iterated.
                    var delegateList = new List<EventHandler>();
                    foreach (EventHandler evt in LocalEvent.GetInvocationList())
                        delegateList.Add(evt);

                    var openForms = new List<Form>();
                    foreach (var form in Application.OpenForms)
                        openForms.Add((Form)form);

                    foreach (var evt in delegateList)
                    {
                        // Reset for each subscriber; it decides whether the direct call below is
                        // needed.
                        wasCalled = false;
                        foreach (var form in openForms)
                        {
                            // Only a delegate whose target is the form itself is marshalled. A
                            // handler on a control or another object falls through to the direct
                            // call on the current thread.
                            if (evt.Target == form)
                            {
                                try
                                {
                                    // Invoke blocks until the form's UI thread has run the
                                    // handler, so subscribers still run one after another.
                                    form.Invoke(evt, new object[] { obj, e });
                                }
                                catch (ObjectDisposedException) { }
                                // Set even when the form was already disposed. A subscriber on a
                                // closed form is then skipped rather than called off its UI
                                // thread.
                                wasCalled = true;
                            }
                        }
                        if (!wasCalled)
                        {
                            // No open form owns this subscriber, so it runs synchronously on the
                            // calling thread.
                            evt(obj, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the remove methods to decide when to disconnect the relay.
        /// </summary>
        public bool HasSubscribers { get { return LocalEvent != null; } }
    }

    /// <summary>
    /// Serializable so the args can be passed by value across the remoting boundary.
    /// </summary>
    [Serializable]
    public class MeterValuesChangedEventArgs : EventArgs
    {
        private readonly IMeterValues values;

        public MeterValuesChangedEventArgs(IMeterValues values)
        {
            this.values = values;
        }

        public IMeterValues Values
        {
            get { return values; }
        }
    }

    /// <summary>
    /// Same dispatch rules as LocalEventWrapper, for meter value updates.
    /// </summary>
    internal class LocalMeterValuesChangedEventWrapper : MarshalByRefObject
    {
        /// <summary>
        /// Overrides InitializeLifetimeService to return a null lease with an
        /// infinite life time.
        /// </summary>
        /// <returns></returns>
        [SecurityCritical]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null; // null LifetimeService object indicates an infinite lifetime.
        }

        public event MeterValuesChangedEventHandler LocalEvent;

        public void LocalHandler(object obj, MeterValuesChangedEventArgs e)
        {
            lock (this)
            {
                if (LocalEvent != null)
                {
                    var wasCalled = false;
                    var openForms = new List<Form>();
                    foreach (var form in Application.OpenForms)
                        openForms.Add((Form)form);

                    foreach (MeterValuesChangedEventHandler evt in LocalEvent.GetInvocationList())
                    {
                        wasCalled = false;
                        // Iterates a copy of the open forms, the same as LocalEventWrapper.
                        foreach (var form in openForms)
                        {
                            if (evt.Target == form)
                            {
                                try
                                {
                                    form.Invoke(evt, new object[] { obj, e });
                                }
                                catch (ObjectDisposedException) { }
                                // Counts as delivered even when the form is disposed, so no direct
                                // call follows.
                                wasCalled = true;
                            }
                        }
                        if (!wasCalled)
                        {
                            evt(obj, e);
                        }
                    }
                }
            }
        }

        public bool HasSubscribers { get { return LocalEvent != null; } }
    }

    /// <summary>
    /// Same dispatch rules as LocalEventWrapper, for application closing notices.
    /// </summary>
    internal class LocalAppClosingEventWrapper : MarshalByRefObject
    {
        /// <summary>
        /// Overrides InitializeLifetimeService to return a null lease with an
        /// infinite life time.
        /// </summary>
        /// <returns></returns>
        [SecurityCritical]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null; // null LifetimeService object indicates an infinite lifetime.
        }

        public event ApplicationClosingEventHandler LocalEvent;

        public void LocalHandler(object obj, ApplicationClosingEventArgs e)
        {
            lock (this)
            {
                if (LocalEvent != null)
                {
                    var wasCalled = false;
                    var openForms = new List<Form>();
                    foreach (var form in Application.OpenForms)
                        openForms.Add((Form)form);

                    foreach (ApplicationClosingEventHandler evt in LocalEvent.GetInvocationList())
                    {
                        wasCalled = false;
                        // Iterates a copy of the open forms, the same as LocalEventWrapper.
                        foreach (var form in openForms)
                        {
                            if (evt.Target == form)
                            {
                                try
                                {
                                    form.Invoke(evt, new object[] { obj, e });
                                }
                                catch (ObjectDisposedException) { }
                                wasCalled = true;
                            }
                        }
                        if (!wasCalled)
                        {
                            evt(obj, e);
                        }
                    }
                }
            }
        }

        public bool HasSubscribers { get { return LocalEvent != null; } }
    }

    /// <summary>
    /// A static helper class to allow registering and un-registering for dallevex event notifications
    /// </summary>
    public static class APEvents
    {
        /// <summary>
        /// Each map goes from a subscriber delegate to its own relay. Each distinct delegate value
        /// therefore gets a separate wrapper, and the wrapper is created lazily.
        /// </summary>
        private static Dictionary<EventHandler, LocalEventWrapper> eventHandlerMap;
        private static Dictionary<MeterValuesChangedEventHandler, LocalMeterValuesChangedEventWrapper> meterValuesChangedEventHandlerMap;
        private static Dictionary<ApplicationClosingEventHandler, LocalAppClosingEventWrapper> appClosingEventHandlerMap;

        /// <summary>
        /// Registers for a generic software or device event
        /// </summary>
        /// <param name="eventFunction">The method to be associated with the event, or 'registered against'</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        public static EventHandler AddHandler(EventHandler eventFunction)
        {
            // The lock on the type object guards creation and mutation of the map. The meter
            // values methods also lock LocalEventWrapper, so both maps share this lock.
            lock (typeof(LocalEventWrapper))
            {
                if (eventHandlerMap == null)
                {
                    eventHandlerMap = new Dictionary<EventHandler, LocalEventWrapper>();
                }

                // Adding an equal delegate again reuses its wrapper and subscribes it a second
                // time, so it will be called twice per event.
                if (!eventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    wrapper = new LocalEventWrapper();
                }

                wrapper.LocalEvent += eventFunction;
                eventHandlerMap[eventFunction] = wrapper;
                // A new delegate is returned on every call. Callers attach it to the remote event,
                // and delegate equality on target and method lets a later remove match it.
                return new EventHandler(wrapper.LocalHandler);
            }
        }

        /// <summary>
        /// Unregisters from a generic software or device event
        /// </summary>
        /// <param name="eventFunction">The method instance associated with a previous <see cref="AddHandler"/> call</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        [SecurityCritical]
        public static EventHandler RemoveHandler(EventHandler eventFunction)
        {
            lock (typeof(LocalEventWrapper))
            {
                // Creating the map here only avoids a null check; removing before any add leaves
                // an empty map.
                if (eventHandlerMap == null)
                {
                    eventHandlerMap = new Dictionary<EventHandler, LocalEventWrapper>();
                }

                if (!eventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    // The delegate is returned unchanged when it was never registered. The caller
                    // then detaches something that was never attached.
                    return eventFunction;
                }

                // With duplicate registrations, each remove detaches one subscription. The wrapper
                // is kept until the last one is gone.
                wrapper.LocalEvent -= eventFunction;
                if (!wrapper.HasSubscribers)
                {
                    eventHandlerMap.Remove(eventFunction);
                    // Once the last subscriber leaves, the relay is unpublished, so remote calls
                    // to it fail rather than reaching an empty wrapper.
                    RemotingServices.Disconnect(wrapper);
                }

                // Still returns a delegate to the now-disconnected wrapper, so the caller can
                // detach it from the remote event.
                return new EventHandler(wrapper.LocalHandler);
            }
        }

        /// <summary>
        /// Registers for meter values changed notifications
        /// </summary>
        /// <param name="eventFunction">The method to be associated with the event, or 'registered against'</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        public static MeterValuesChangedEventHandler AddMeterValuesHandler(MeterValuesChangedEventHandler eventFunction)
        {
            // Shares the LocalEventWrapper lock with the generic event methods.
            lock (typeof(LocalEventWrapper))
            {
                if (meterValuesChangedEventHandlerMap == null)
                {
                    meterValuesChangedEventHandlerMap = new Dictionary<MeterValuesChangedEventHandler, LocalMeterValuesChangedEventWrapper>();
                }

                if (!meterValuesChangedEventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    wrapper = new LocalMeterValuesChangedEventWrapper();
                }

                wrapper.LocalEvent += eventFunction;
                meterValuesChangedEventHandlerMap[eventFunction] = wrapper;
                return new MeterValuesChangedEventHandler(wrapper.LocalHandler);
            }
        }

        /// <summary>
        /// UnRegisters for meter values changed notifications
        /// </summary>
        /// <param name="eventFunction">The method instance associated with a previous <see cref="AddMeterValuesHandler"/> call</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        [SecurityCritical]
        public static MeterValuesChangedEventHandler RemoveMeterValuesHandler(MeterValuesChangedEventHandler eventFunction)
        {
            lock (typeof(LocalEventWrapper))
            {
                if (meterValuesChangedEventHandlerMap == null)
                {
                    meterValuesChangedEventHandlerMap = new Dictionary<MeterValuesChangedEventHandler, LocalMeterValuesChangedEventWrapper>();
                }

                if (!meterValuesChangedEventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    // Unknown delegate: returned as is, same as RemoveHandler.
                    return eventFunction;
                }

                wrapper.LocalEvent -= eventFunction;
                if (!wrapper.HasSubscribers)
                {
                    meterValuesChangedEventHandlerMap.Remove(eventFunction);
                    RemotingServices.Disconnect(wrapper);
                }

                return new MeterValuesChangedEventHandler(wrapper.LocalHandler);
            }
        }

        /// <summary>
        /// Registers for application closing event
        /// </summary>
        /// <param name="eventFunction">The method to be associated with the event, or 'registered against'</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        public static ApplicationClosingEventHandler AddAppClosingHandler(ApplicationClosingEventHandler eventFunction)
        {
            // Application closing methods lock their own wrapper type, separate from the other two
            // maps.
            lock (typeof(LocalAppClosingEventWrapper))
            {
                if (appClosingEventHandlerMap == null)
                {
                    appClosingEventHandlerMap = new Dictionary<ApplicationClosingEventHandler, LocalAppClosingEventWrapper>();
                }

                if (!appClosingEventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    wrapper = new LocalAppClosingEventWrapper();
                }

                wrapper.LocalEvent += eventFunction;
                appClosingEventHandlerMap[eventFunction] = wrapper;
                return new ApplicationClosingEventHandler(wrapper.LocalHandler);
            }
        }

        /// <summary>
        /// UnRegister for application closing event
        /// </summary>
        /// <param name="eventFunction">The method instance associated with a previous <see cref="AddAppClosingHandler"/> call</param>
        /// <returns>The direct association of the <paramref name="eventFunction"/> to the event.</returns>
        [SecurityCritical]
        public static ApplicationClosingEventHandler RemoveAppClosingHandler(ApplicationClosingEventHandler eventFunction)
        {
            lock (typeof(LocalAppClosingEventWrapper))
            {
                if (appClosingEventHandlerMap == null)
                {
                    appClosingEventHandlerMap = new Dictionary<ApplicationClosingEventHandler, LocalAppClosingEventWrapper>();
                }

                if (!appClosingEventHandlerMap.TryGetValue(eventFunction, out var wrapper))
                {
                    // Unknown delegate: returned as is, same as RemoveHandler.
                    return eventFunction;
                }

                wrapper.LocalEvent -= eventFunction;
                if (!wrapper.HasSubscribers)
                {
                    appClosingEventHandlerMap.Remove(eventFunction);
                    RemotingServices.Disconnect(wrapper);
                }

                return new ApplicationClosingEventHandler(wrapper.LocalHandler);
            }
        }
    }
}
