/*
 * Wraps a read-write output connector state variable so callers can read, change and list output
 * connector types. The Type setter writes through the nested setting and, in a remote call, may
 * pick a Bluetooth profile. The setting builds its Values list from the connectors that the
 * hardware info reports as valid plus the current value, sorted by display order, with one type
 * placed by hand. Dispose(true) disposes the setting and drops the state variable reference.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;
using ResourceService = DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Class that represents the output connector
    /// </summary>
    public class OutputConnector : MarshalByRefObject, IDisposable, IOutputConnector
    {
        /// <summary>
        /// Underlying output connector state variable.
        /// </summary>
        protected IEnumKind_ReadWrite<OutputConnectorType> connectorSV;
        /// <summary>
        /// Set once Dispose has run, so a second call skips the cleanup.
        /// </summary>
        private bool disposed;

        #region Constructors ---------------------------------------------------------------------

        /// <summary>
        /// Initializes an instance of the OutputConnector class.
        /// </summary>
        internal OutputConnector(IEnumKind_ReadWrite<OutputConnectorType> conSV)
        {
            connectorSV = conSV;
            // The setting wraps the same state variable; Type reads and writes go through the
            // setting, not through connectorSV.
            TypeSetting = new OutputConnectorSetting(conSV);
        }
        #endregion
        #region Properties -----------------------------------------------------------------------

        /// <summary>
        /// Name of the output connector.
        /// </summary>
        /// <seealso cref="Type"/>
        public string Name { get { return Core.ResourceService.GetString(Type); } }
        /// <summary>
        /// Output Connector Type
        /// </summary>
        /// <seealso cref="Name"/>
        public OutputConnectorType Type
        {
            get { return TypeSetting.Value; }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    TypeSetting.Value = value;
                    if (TypeSetting.Value == OutputConnectorType.External1 && UserModelServices.IsInARemoteCall)
                    {
                        IBluetoothSettings bt = UserModel.Instance.TelviRix.BluetoothSettings;
                        // Same rule as for inputs with the choices reversed: AzulSourceEnabled
                        // true gives TwoWay, otherwise A2DP_Sink, and only when no profile is set
                        // and no firmware update is pending.
                        if (bt.ProfileSet == BluetoothProfileSet.None && !bt.IsFirmwareUpdateRequired)
                            bt.ProfileSet = OmManager.Instance.HardwareInfo.AzulSourceEnabled ? BluetoothProfileSet.TwoWay : BluetoothProfileSet.A2DP_Sink;
                    }
                });
            }
        }
        /// <summary>
        /// If the output is analog.
        /// </summary>
        /// <remarks>Digital outputs return false.</remarks>
        public bool IsAnalog
        {
            // Unlike the input side, no scaling mode is involved; the type alone decides.
            get { return InvokeServices.DoInvoke(() => Type.IsAnalog()); }
        }

        /// <summary>
        /// Gets the underlying setting for the output connector.
        /// </summary>
        public EnumSetting<OutputConnectorType> TypeSetting { get; private set;}
        #endregion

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
                // Only an explicit Dispose releases the setting; the finalizer path just marks the
                // object disposed.
                if (disposing)
                {
                    connectorSV = null;
                    if (TypeSetting != null)
                    {
                        TypeSetting.Dispose();
                        TypeSetting = null;
                    }
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~OutputConnector()
        {
            Dispose(false);
        }

        /// <summary>
        /// Output connector setting.
        /// </summary>
        /// <threadsafety instance="false"/>
        public class OutputConnectorSetting : EnumSetting<OutputConnectorType>
        {
            /// <summary>
            /// Initializes an instance of the OutputConnectorSetting class.
            /// </summary>
            public OutputConnectorSetting(IEnumKind_ReadWrite<OutputConnectorType> stateVar)
                : base(stateVar, null)
            { }

            /// <inheritdoc />
            public override string[] Values
            {
                get
                {
                    var currentValue = Value;
                    // Distinct drops enum names that share a numeric value so each connector
                    // appears once; XyBalancedThreeWay is taken out so sorting cannot place it,
                    // and any other type stays if the hardware reports it valid or it is the
                    // current value.
                    var validValues = Enum.GetValues(typeof(OutputConnectorType)).Cast<OutputConnectorType>().Distinct()
                        .Where(e => e != OutputConnectorType.XyBalancedThreeWay)
                        .Where(e => OmManager.Instance.HardwareInfo.IsValidOutputConnector(e) || e == currentValue).ToList();
                    validValues.Sort(CompareConnectors);
                    // XyBalancedThreeWay is put back, when valid or current, directly before
                    // Analog whatever its display order; a sorted list A, Analog, B becomes A,
                    // XyBalancedThreeWay, Analog, B.
                    if (OmManager.Instance.HardwareInfo.IsValidOutputConnector(OutputConnectorType.XyBalancedThreeWay)
                        || OutputConnectorType.XyBalancedThreeWay == currentValue)
                        validValues.Insert(validValues.IndexOf(OutputConnectorType.Analog), OutputConnectorType.XyBalancedThreeWay);
                    // Names come from the resource service after ordering, so the strings keep the
                    // final order.
                    return validValues.Select(t => Core.ResourceService.GetString(t)).ToArray();
                }
            }

            /// <summary>
            /// Same ordering rule as for inputs: lower display order sorts first, and equal orders
            /// compare as 0.
            /// </summary>
            private static int CompareConnectors(OutputConnectorType c1, OutputConnectorType c2)
            {
                int order1 = c1.GetDisplayOrder();
                int order2 = c2.GetDisplayOrder();

                if (order1 < order2)
                    return -1;

                if (order1 > order2)
                    return 1;

                return 0;
            }
        }
    }
}
