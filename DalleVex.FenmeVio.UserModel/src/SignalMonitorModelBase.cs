using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModelServices;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Allows a management of the undocked/docked state of a signal monitor.
    /// </summary>
    public abstract class SignalMonitorModelBase : MarshalByRefObject, ISignalMonitorWindow
    {
        private readonly PreferencesType _dockedStatePreferenceType;
        private ISignalMonitorWindow _monitorWindow;

        protected SignalMonitorModelBase( string monitorName, PreferencesType dockedStatePrefType )
        {
            Name = monitorName;
            _dockedStatePreferenceType = dockedStatePrefType;
        }

        /// <summary>
        /// Indicates whether this class is a docking manager for the given signal monitor.
        /// </summary>
        public bool IsMonitor( string monitorGuid )
        {
            // Guid text is compared without regard to case, so differently cased forms of one guid
            // still match.
            return Guids.Any( guid => string.Compare( guid, monitorGuid, StringComparison.InvariantCultureIgnoreCase ) == 0 );
        }

        #region List of Guids

        protected abstract IEnumerable<string> Guids { get; }

        #endregion

        #region ISignalMonitorWindow Members

        /// <summary>
        /// Gets or sets a value indicating whether this monitor (if any) is primary docked.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                // Docked if any of this monitor's guids is stored as docked; with no guids this is
                // false.
                return InvokeServices.DoInvoke(() => Guids.Any(guid => UserModelServices.SystemPreferences.GetDockedState(guid)));
            }
            set
            {
                InvokeServices.DoInvoke( () =>
                {
                    // Every guid gets the same state so that later reads through Any stay
                    // consistent.
                    foreach( var guid in Guids )
                        UserModelServices.SystemPreferences.SetDockedState( guid, value, _dockedStatePreferenceType );

                    // Raised on every set, even when the value does not change.
                    OnIsDockedChanged();
                } );
            }
        }

        public event EventHandler IsDockedChanged;

        protected virtual void OnIsDockedChanged()
        {
            IsDockedChanged?.Invoke( this, EventArgs.Empty );
        }

        /// <summary>
        /// Connects to the given <see cref="ISignalMonitorWindow"/>.
        /// Use this to enable dockability of a signal monitor, for storing/retrieving docking state and position, etc.
        /// </summary>
        public void Connect( ISignalMonitorWindow monitorWindow )
        {
            // Replaces any earlier window without notice; only one window is driven at a time.
            _monitorWindow = monitorWindow;
        }

        /// <summary>
        /// See <see cref="ISignalMonitorWindow.Disconnect"/>.
        /// Further properties and methods calls will fail (but not throw an exception) until <see cref="Connect" /> is called.
        /// </summary>
        public void Disconnect()
        {
            _monitorWindow = null;
        }

        public void Dock()
        {
            InvokeServices.DoInvoke( () =>
            {
                // The preference is stored first so the docked state persists even when no window
                // is connected and the window call is skipped.
                IsDocked = true;

                _monitorWindow?.Dock();
            } );
        }

        public void Undock()
        {
            InvokeServices.DoInvoke( () =>
            {
                IsDocked = false;

                _monitorWindow?.Undock();
            } );
        }

        public void Minimize()
        {
            InvokeServices.DoInvoke( () => _monitorWindow?.Minimize() );
        }

        public void Maximize()
        {
            InvokeServices.DoInvoke( () => _monitorWindow?.Maximize() );
        }

        public void Restore()
        {
            InvokeServices.DoInvoke( () => _monitorWindow?.Restore() );
        }

        /// <summary>
        /// Gets or sets the width of the signal monitor when it is in undocked mode and is the active monitor view.  If the signal monitor is in
        /// docked mode, this overwrites the width that is used when the user monitor is next undocked.
        /// </summary>
        public int UndockedWidth
        {
            // With no connected window the position and size read as 0 and writes are dropped.
            get { return InvokeServices.DoInvoke( () => _monitorWindow?.UndockedWidth ?? 0 ); }
            set { InvokeServices.DoInvoke( () => { if( _monitorWindow != null ) _monitorWindow.UndockedWidth = value; } ); }
        }

        /// <summary>
        /// Gets or sets the height of the signal monitor when it is in undocked mode and is the active monitor view.  If the signal monitor is in
        /// docked mode, this overwrites the height that is used when the user monitor is next undocked.
        /// </summary>
        public int UndockedHeight
        {
            get { return InvokeServices.DoInvoke( () => _monitorWindow?.UndockedHeight ?? 0 ); }
            set { InvokeServices.DoInvoke( () => { if( _monitorWindow != null ) _monitorWindow.UndockedHeight = value; } ); }
        }

        /// <summary>
        /// Gets or sets the left position of the signal monitor when it is in undocked mode and is the active monitor view.  If the signal monitor
        /// is in docked mode, this overwrites the left position that is used when the user monitor is next undocked.
        /// </summary>
        public int UndockedLeft
        {
            get { return InvokeServices.DoInvoke( () => _monitorWindow?.UndockedLeft ?? 0 ); }
            set { InvokeServices.DoInvoke( () => { if( _monitorWindow != null ) _monitorWindow.UndockedLeft = value; } ); }
        }

        /// <summary>
        /// Gets or sets the top position of the signal monitor when it is in undocked mode and is the active monitor view.  If the signal monitor
        /// is in docked mode, this overwrites the top position that is used when the user monitor is next undocked.
        /// </summary>
        public int UndockedTop
        {
            get { return InvokeServices.DoInvoke( () => _monitorWindow?.UndockedTop ?? 0 ); }
            set { InvokeServices.DoInvoke( () => { if( _monitorWindow != null ) _monitorWindow.UndockedTop = value; } ); }
        }

        /// <summary>
        /// Tests whether the given meter type is currently being shown.  Note that this applies to both the docked and undocked states.
        /// </summary>
        public bool IsVisible
        {
            // False whenever no window is connected.
            get { return InvokeServices.DoInvoke( () => _monitorWindow != null && _monitorWindow.IsVisible ); }
        }

        /// <summary>
        /// Shows the specified signal monitor in the docked/undocked state it was in when last applicable.  If no monitor or no monitor of the
        /// given type is active then no action is taken.
        /// </summary>
        public void Show()
        {
            InvokeServices.DoInvoke( () => _monitorWindow?.Show() );
        }
        #endregion

        #region IUnmanagedAccess Members

        public string Name { get; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // The window is released before subclasses clean up, so overrides of Dispose(bool) can
            // no longer reach it.
            Disconnect();
            Dispose( true );
        }

        protected virtual void Dispose( bool disposing )
        {
        }

        #endregion
    }

    public class MeterMonitorModel : SignalMonitorModelBase
    {
        private readonly string _monitorGuid;

        public MeterMonitorModel( ResultKindBase resultKind ) : base( resultKind.ResultType.ToString(), PreferencesType.ApplicationPreferencesForAnalyzerSetup )
        {
            _monitorGuid = resultKind.ResultGuid.ToString();
        }

        protected override IEnumerable<string> Guids
        {
            // Each meter result maps to exactly one guid, taken from its result kind.
            get { yield return _monitorGuid; }
        }
    }
}
