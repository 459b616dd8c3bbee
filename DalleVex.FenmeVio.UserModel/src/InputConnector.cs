/*
 * Wraps a read-only input connector state variable and a loopback flag so callers can read, change
 * and list the selectable input connector types. The outer connector forwards value changes of
 * either state variable as one TypeChanged event. The nested setting turns the connector enum into
 * display strings, filtered through a supplied predicate, and replaces them with a single loopback
 * entry while loopback is on. Writes go through the setting's setValue delegate, and Dispose(true)
 * detaches the subscriptions made in both constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Class that represents the input connector
    /// </summary>
    public class InputConnector : MarshalByRefObject, IDisposable, IInputConnector
    {
        /// <summary>
        /// Underlying input connector state variable.
        /// </summary>
        protected IEnumKind_ReadOnly<InputConnectorType> connectorSV;
        /// <summary>
        /// indicates if this should find loopback
        /// </summary>
        protected IBoolKind_ReadOnly _isLoopback;
        /// <summary>
        /// Scaling mode passed to the connector type's IsAnalog check; it is read again on each
        /// call of IsAnalog.
        /// </summary>
        private readonly IEnumKind_ReadOnly<AsioScalingMode> _asioInputScalingMode;
        /// <summary>
        /// Set once Dispose has run, so a second call skips the cleanup.
        /// </summary>
        private bool disposed;
        #region Constructors ---------------------------------------------------------------------

        /// <summary>
        /// Initializes an instance of the InputConnector class.
        /// </summary>
        /// <param name="conSV"></param>
        /// <param name="includeConnector"></param>
        /// <param name="listChanged"></param>
        /// <param name="setValue"></param>
        /// <param name="isLoopback"></param>
        /// <param name="asioInputScalingMode"></param>
        internal InputConnector(IEnumKind_ReadOnly<InputConnectorType> conSV, Func<InputConnectorType, bool> includeConnector, IScalarKind listChanged, Action<InputConnectorType> setValue, IBoolKind_ReadOnly isLoopback, IEnumKind_ReadOnly<AsioScalingMode> asioInputScalingMode)
        {
            connectorSV = conSV;
            // The connector value and the loopback flag share one handler because either one
            // changes what the connector shows; TypeChanged subscribers get one notification per
            // change of either source.
            connectorSV.ValueChanged += connectorSV_ValueChanged;
            _isLoopback = isLoopback;
            _isLoopback.ValueChanged += connectorSV_ValueChanged;
            _asioInputScalingMode = asioInputScalingMode;
            TypeSetting = new InputConnectorSetting(conSV, listChanged, includeConnector, setValue, isLoopback);
        }
        #endregion

        /// <summary>
        /// EventHandler for a change in the TypeSetting
        /// </summary>
        public event EventHandler TypeChanged;

        /// <summary>
        /// IsAnalog
        /// </summary>
        public bool IsAnalog
        {
            // Whether the connector counts as analog depends on the current ASIO input scaling
            // mode as well as the type, so the result can change while the type stays the same.
            get { return InvokeServices.DoInvoke(() => Type.IsAnalog(_asioInputScalingMode.Value)); }
        }

        /// <summary>
        /// Name of the input connector.
        /// </summary>
        /// <seealso cref="Type"/>
        public string Name { get { return Core.ResourceService.GetString(Type); } }

        /// <summary>
        /// Input Connector Type
        /// </summary>
        /// <seealso cref="Name"/>
        public InputConnectorType Type
        {
            get { return TypeSetting.Value; }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    TypeSetting.Value = value;
                    // Checks what the setting returns after the write, not the requested value,
                    // and only within a remote call.
                    if (TypeSetting.Value == InputConnectorType.External1 && UserModelServices.IsInARemoteCall)
                    {
                        IBluetoothSettings bt = UserModel.Instance.TelviRix.BluetoothSettings;
                        // A Bluetooth profile is chosen only when none is set and no firmware
                        // update is pending: AzulSinkEnabled true gives A2DP_Sink, otherwise
                        // TwoWay; an existing profile is left as it is.
                        if (bt.ProfileSet == BluetoothProfileSet.None && !bt.IsFirmwareUpdateRequired)
                            bt.ProfileSet = OmManager.Instance.HardwareInfo.AzulSinkEnabled ? BluetoothProfileSet.A2DP_Sink : BluetoothProfileSet.TwoWay;
                    }
                });
            }
        }

        /// <summary>
        /// Input Connector Type Setting
        /// </summary>
        public InputConnectorSetting TypeSetting { get; private set; }

        private void connectorSV_ValueChanged(object sender, EventArgs e)
        {
            // Raising TypeChanged under a lock on this instance keeps the null check and the call
            // on the same handler list, and keeps notifications from both sources from running at
            // the same time.
            lock (this)
            {
                if (TypeChanged != null)
                    TypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Determines the connector name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Releases the resources used by the connector.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources used by the connector.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Only an explicit Dispose detaches handlers and disposes the setting; on the
                // finalizer path the referenced objects may already be finalized, so they are not
                // touched.
                if (disposing)
                {
                    if (connectorSV != null)
                    {
                        connectorSV.ValueChanged -= connectorSV_ValueChanged;
                        connectorSV = null;
                    }
                    if (TypeSetting != null)
                    {
                        TypeSetting.Dispose();
                        TypeSetting = null;
                    }
                    _isLoopback.ValueChanged -= connectorSV_ValueChanged;
                    _isLoopback = null;
                }
            }
            // Set outside the check, so the finalizer's call also marks the object as disposed.
            disposed = true;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~InputConnector()
        {
            Dispose(false);
        }

        /// <summary>
        /// Input connector setting.
        /// </summary>
        /// <threadsafety instance="false"/>
        public class InputConnectorSetting : EnumSetting<InputConnectorType>
        {
            private readonly IBoolKind_ReadOnly _isLoopback;
            /// <summary>
            /// Predicate that decides which connector types Values offers; the current value is
            /// listed even when it returns false.
            /// </summary>
            private readonly Func<InputConnectorType, bool> _includeConnector;
            /// <summary>
            /// Optional trigger whose ValueChanged makes the setting announce a new Values list;
            /// may be null.
            /// </summary>
            private IScalarKind _listChanged;

            /// <summary>
            /// InputConnectorSetting Constructor
            /// </summary>
            /// <param name="stateVar"></param>
            /// <param name="listChanged"></param>
            /// <param name="includeConnector"></param>
            /// <param name="setValue"></param>
            /// <param name="isLoopback"></param>
            public InputConnectorSetting(IEnumKind_ReadOnly<InputConnectorType> stateVar, IScalarKind listChanged, Func<InputConnectorType, bool> includeConnector, Action<InputConnectorType> setValue, IBoolKind_ReadOnly isLoopback)
                : base(stateVar, setValue, null)
            {
                _isLoopback = isLoopback;
                _isLoopback.ValueChanged += OnLoopbackChanged;
                _includeConnector = includeConnector;
                _listChanged = listChanged;
                // With a null listChanged, Values is only recomputed when read and no change
                // notice is raised for it.
                if (listChanged != null)
                    _listChanged.ValueChanged += ListChangedOnValueChanged;
            }

            private void OnLoopbackChanged(object sender, EventArgs e)
            {
                // Text depends on the loopback flag, so bound views are told to read it again.
                OnPropertyChanged("Text");
            }

            /// <inheritdoc />
            protected override void Dispose(bool disposing)
            {
                if (_listChanged != null)
                {
                    _listChanged.ValueChanged -= ListChangedOnValueChanged;
                    _listChanged = null;
                }

                _isLoopback.ValueChanged -= OnLoopbackChanged;

                base.Dispose(disposing);
            }

            private void ListChangedOnValueChanged(object sender, EventArgs e)
            {
                OnPropertyChanged("Values");
            }

            /// <inheritdoc />
            public override string Text
            {
                // While loopback is on, the fixed loopback string replaces the connector name;
                // otherwise the base text is used.
                get { return InvokeServices.DoInvoke(() => _isLoopback.Value ? Core.ResourceService.GetString(ResourceString.InputLoopback) : base.Text); }
                set
                {
                    if (_isLoopback.Value)
                    {
                        //ignore this change in the message as internally we change the channel.
                    }
                    else
                        base.Text = value;
                }
            }

            /// <inheritdoc />
            public override string[] Values
            {
                get
                {
                    // In loopback mode the list has exactly one entry, the same string Text
                    // returns.
                    if (_isLoopback.Value)
                        return new[] { Core.ResourceService.GetString(ResourceString.InputLoopback) };
                    var finalConnectorList = new List<InputConnectorType>();
                    var thisValue = Value;
                    // Walks the enum's public fields by reflection; the underlying-value field is
                    // special-named and skipped, and obsolete members are dropped before any other
                    // test.
                    foreach (var enumField in typeof(InputConnectorType).GetFields())
                    {
                        if (enumField.IsSpecialName || enumField.IsObsolete())
                            continue;

                        var connectorType = (InputConnectorType)Enum.Parse(typeof(InputConnectorType), enumField.Name);

                        // The current value is kept even when the predicate rejects it, so the
                        // list can show what is selected; a current value that is obsolete is
                        // still left out by the earlier skip.
                        if (_includeConnector(connectorType) || connectorType == thisValue)
                            finalConnectorList.Add(connectorType);
                    }
                    // Orders by display order rather than enum order; List.Sort is not stable, so
                    // types with equal display order may come out in any order.
                    finalConnectorList.Sort(CompareConnectors);
                    return finalConnectorList.Select(c => Core.ResourceService.GetString(c)).ToArray();
                }
            }

            /// <summary>
            /// Lower display order sorts first: orders 2 and 5 give -1, 5 and 2 give 1, and equal
            /// orders give 0.
            /// </summary>
            private static int CompareConnectors(InputConnectorType c1, InputConnectorType c2)
            {
                var order1 = c1.GetDisplayOrder();
                var order2 = c2.GetDisplayOrder();
                if (order1 < order2)
                    return -1;
                if (order1 > order2)
                    return 1;
                return 0;
            }
        }
    }
}
