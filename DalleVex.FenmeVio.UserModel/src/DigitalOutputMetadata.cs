using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel
{

    /// <summary>
    /// <para>
    /// Represents a DigitalOutputMetadata, which specifies how metadata around digital
    /// information is defined.
    /// </para>
    /// </summary>
    public class DigitalOutputMetadata: MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Wraps the metadata variables of one digital output. The auto flag setting and the status
        /// bit view are created and owned here and released in Dispose; the variables themselves
        /// are only referenced.
        /// </summary>
        private BoolSetting autoStatusBitsSetting;
        private DigitalOutputStatusBitsSettings statusBits;
        private readonly IDigitalOutputMetadataVars metadataVars;

        private readonly IScalarKind channelStatusActiveVar;
        private readonly IBoolKind_ReadOnly computedProfessionalVar;
        /// <summary>
        /// Initializes a new instance of the <see cref="DalleVex.FenmeVio.UserModel.DigitalOutputMetadata"/> class.
        /// </summary>
        internal DigitalOutputMetadata(IDigitalOutputMetadataVars vars, IBoolKind_ReadOnly computedProfessionalVar)
        {
            // CBytesA backs both the status bit view and ActiveVar, so ActiveVar here and
            // StatusBits.ActiveVar return the same variable.
            metadataVars = vars;
            autoStatusBitsSetting = new BoolSetting(vars.AutoStatusBits);
            statusBits = new DigitalOutputStatusBitsSettings(vars.CBytesA);
            channelStatusActiveVar = vars.CBytesA;
            this.computedProfessionalVar = computedProfessionalVar;
        }

        /// <summary>
        /// Gets the string to be shown on the "Auto" button.
        /// </summary>
        /// <value>The text for the GUI's auto button.</value>
        public string TextForAutoButton
        {
            get
            {
                // The resource string is filled with the Professional or Consumer text, chosen
                // from the computed professional flag rather than from the stored status bytes.
                return string.Format(UserModelResources.AutoStatusBits,
                    computedProfessionalVar.Value ?UserModelResources.Professional : UserModelResources.Consumer);
            } 
        }

        /// <summary>
        /// Determines whether the digital interface is configured for professional mode.
        /// </summary>
        /// <value><c>True</c> if in Professional mode mode; otherwise, <c>False</c>.</value>
        public bool IsAutoProfessional
        {
            get { return computedProfessionalVar.Value; }
        }

        /// <summary>
        /// Event that is fired when <see cref="IsAutoProfessional"/> changes.
        /// </summary>
        public event EventHandler IsAutoProfessionalChanged
        {
            // Handlers are attached straight to the computed variable, so this object keeps no
            // handler list and removal needs the same delegate instance.
            add
            {
                computedProfessionalVar.ValueChanged += value;
            }
            remove
            {
                computedProfessionalVar.ValueChanged -= value;
            }
        }

        /// <summary>
        /// The setting that holds the value of <see cref="AutoStatusBits"/>.
        /// </summary>
        public ISetting AutoSetting { get { return autoStatusBitsSetting; } }

        /// <summary>
        /// <para><see cref="DalleVex.Om.Common.IScalarKind"/> that holds the channel status bytes
        /// of the interface.</para>
        /// </summary>
        public DalleVex.Om.Common.IScalarKind ActiveVar
        {
            get { return channelStatusActiveVar; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating whether [auto status bits]. When the interface is auto status bits,
        /// the value for <see cref="StatusBits" /> is ignored and a new value is created
        /// depending on the digital interface's sample rate.
        /// </para>
        /// <para>
        /// See also <see cref="AutoSetting"/>
        /// </para>
        /// </summary>
        /// <value><c>true</c> if [auto status bits]; otherwise, <c>false</c>.</value>
        public bool AutoStatusBits
        {
            get
            {
                return autoStatusBitsSetting.Value;
            }
            set
            {
                autoStatusBitsSetting.Value = value;
            }
        }

        /// <summary>
        /// Event that is fired when the <see cref="AutoStatusBits"/> changes.
        /// </summary>
        public event EventHandler AutoStatusBitsChanged
        {
            // Same forwarding as above, here to the AutoStatusBits variable that
            // autoStatusBitsSetting also wraps.
            add
            {
                metadataVars.AutoStatusBits.ValueChanged += value;
            }
            remove
            {
                metadataVars.AutoStatusBits.ValueChanged -= value;
            }
        }

        /// <summary>
        /// Defines the digital output status bits.
        /// </summary>
        /// <value>The status bits.</value>
        public IDigitalOutputStatusBitsSettings StatusBits
        {
            get
            {
                return statusBits;
            }
        }

        /// <summary>
        /// Defines the digital output status bits for the second channel, if any. Otherwise, null.
        /// </summary>
        public IDigitalOutputStatusBitsSettings StatusBitsB 
        { 
            get 
            {
                // Null unless a subclass overrides InternalStatusBitsB.
                return InternalStatusBitsB;
            } 
        }


        /// <summary>
        /// Returns the same <see cref="StatusBits"/> but cast it into an <see cref="DigitalOutputStatusBitsSettings"/>.
        /// </summary>
        public DigitalOutputStatusBitsSettings InternalStatusBits
        {
            get
            {
                return statusBits;
            }
        }

        /// <summary>
        /// Returns the status bits for the second channel, if any. Returns null by default.
        /// </summary>
        public virtual DigitalOutputStatusBitsSettings InternalStatusBitsB
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes the report settings.
        /// </summary>
        /// <param name="section">The section.</param>
        public virtual void SerializeReportSettings(ReportSection section)
        {
            // In auto mode the report carries only the auto button text; otherwise the label gets
            // an empty value and the consumer or professional fields follow it.
            if (AutoStatusBits)
            {
               section.AddSetting( ReportLabel.StatusBits, TextForAutoButton);
            }
            else
            {
                section.AddSetting(ReportLabel.StatusBits, "");
                statusBits.SerializeReportSettings(section);
            }
        }

        public event EventHandler UserBytesChanged;
        /// <summary>
        /// Notifies that <see cref="UserBytes"/> or on the <see cref="UserBytesVar"/> have changed.
        /// </summary>
        /// <param name="e"></param>
        protected void FireUserBytesChanged(EventArgs e)
        {
            // Handlers run while the lock on this object is held, and the null check sits under
            // the same lock.
            lock (this)
            {
                if (UserBytesChanged != null)
                {
                    UserBytesChanged(this, e);
                }
            }
        }

        /// <summary>
        /// <para>
        /// If this <see cref="DigitalOutputMetadata"/> has a <see cref="UserBytesVar"/>, the value 
        /// of said variable is sent to the device only if the value of <value>TrackSetting</value> is true.
        /// </para>
        /// <para/>
        /// <para>Returns null otherwise.</para>
        /// </summary>
        public virtual IBoolSetting TrackSetting
        {
            // Base default is no track setting; subclasses with user data override this together
            // with UserBytesVar and UserBytes.
            get { return null; }
        }
        
        /// <summary>
        /// <para>
        /// Returns a <see cref="IScalarKind"/> that represents the variable responsible for
        /// the users bytes, if any. Will be null if there is no var that reflect this.
        /// </para>
        /// </summary>
        public virtual IScalarKind UserBytesVar
        {
            get { return null; }
        }

        /// <summary>
        /// <para>
        /// Returns an array containing the bytes of the user data, if any.
        /// </para>
        /// <para>
        /// This is a copy of all the user bytes. Setting this property will overwrite
        /// the current values, not merge them.
        /// </para>
        /// </summary>
        public virtual byte[] UserBytes
        {
            // Base default: each read returns a new empty array and writes are ignored.
            get { return new byte[0]; }
            set { }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path does work and sets disposed, so a second call returns at once.
            // After disposal StatusBits and InternalStatusBits return null.
            if (!disposed)
            {
                if (disposing)
                {
                    autoStatusBitsSetting.Dispose();
                    autoStatusBitsSetting = null;
                    statusBits.Dispose();
                    statusBits = null;

                    disposed = true;
                }
            }
        }

        private bool disposed;
    }


    /// <summary>
    /// <para>
    /// Represents the status bits settings on a <see cref="DigitalOutputMetadata"/>.
    /// </para>
    /// </summary>
    public class DigitalOutputStatusBitsSettings : MarshalByRefObject, IDigitalOutputStatusBitsSettings, IDisposable
    {
        /// <summary>
        /// Byte array variable holding the channel status bytes; the consumer and professional
        /// views below both wrap this same variable, and Application decides which one is reported.
        /// </summary>
        private readonly ICustomKind_ReadWrite<byte[]> statusBitsVar;

        private ConsumerStatusBitsSettings consumerSettings;
        private ProfessionalStatusBitsSettings professionalSettings;

        internal DigitalOutputStatusBitsSettings(ICustomKind_ReadWrite<byte[]> statusBitsVar)
        {
            this.statusBitsVar = statusBitsVar;
            this.consumerSettings = new ConsumerStatusBitsSettings(statusBitsVar);
            this.professionalSettings = new ProfessionalStatusBitsSettings(statusBitsVar);
        }
        /// <summary>
        /// Specifies whether the Digital Output status bits are set up for professional or consumer.
        /// </summary>
        /// <value>Professional or Consumer.</value>
        public StatusBitsApplication Application
        {
            get
            {
                // Bit 0 of byte 0 selects the application and is cast straight to the enum, so the
                // value must hold at least one byte. For example, a first byte of 0x85 reads as 1.
                return InvokeServices.DoInvoke(() =>
                    {
                        byte[] bytes = statusBitsVar.Value;
                        return (StatusBitsApplication)(bytes[0]&0x1);
                    }
                );
            }
            set
            {
                InvokeServices.DoInvoke((InvokeServices.MethodInvoke2) (() =>
                {
                    // A copy is edited and assigned back, so the array held by the variable is
                    // never changed in place and the update always goes through the variable's
                    // setter.
                    byte[] bytes = (byte[]) statusBitsVar.Value.Clone();
                    // Consumer clears bit 0; any other value sets it, and all other bits are kept.
                    // With a first byte of 0x85, Consumer gives 0x84 and Professional leaves 0x85.
                    if (value == StatusBitsApplication.Consumer)
                    {
                        bytes[0] &= 0xFE;

                    }
                    else
                    {
                        bytes[0] |= 0x1;
                    }
                    statusBitsVar.Value = bytes;
                }));
            }
        }

        /// <summary>
        /// <para><see cref="DalleVex.Om.Common.IScalarKind"/> that holds the status bytes.</para>
        /// </summary>
        public DalleVex.Om.Common.IScalarKind ActiveVar
        {
            get
            {
                return statusBitsVar;
            }
        }

        /// <summary>
        /// <para>Returns a copy of the all the status bits.</para>
        /// <para>Setting this property replaces all the status bytes.</para>
        /// </summary>
        public byte[] StatusBytes
        {
            // The getter returns a copy, so edits to it do not reach the variable until they are
            // assigned back through the setter.
            get { return (byte[])InvokeServices.DoInvoke(() => statusBitsVar.Value.Clone()); }
            set { InvokeServices.DoInvoke(() => statusBitsVar.Value = value); }
        }

        public event EventHandler StatusBytesChanged
        {
            add
            {
                // Forwarded to the status byte variable, so it covers any byte change, including
                // the application bit.
                statusBitsVar.ValueChanged += value;
            }
            remove
            {
                statusBitsVar.ValueChanged -= value;
            }
        }


        /// <summary>
        /// Byte fields for the consumer status bits.
        /// </summary>
        /// <value>The consumer status bits settings.</value>
        public IConsumerStatusBitsSettings ConsumerSettings
        {
            get { return consumerSettings; }
        }

        /// <summary>
        /// Byte fields for the professional status bits.
        /// </summary>
        /// <value>The professional status bits settings.</value>
        public IProfessionalStatusBitsSettings ProfessionalSettings
        {
            get
            {
                return professionalSettings;
            }
        }

        public void SerializeReportSettings(ReportSection section)
        {
            // Application is read again on each call, so the report follows the current bit 0
            // rather than a cached choice.
            if( Application == StatusBitsApplication.Consumer)
            {
                consumerSettings.SerializeReportSettings(section);
            }
            else
            {
                professionalSettings.SerializeReportSettings(section);
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposes both views once; the status byte variable itself is not disposed here.
            if (!disposed)
            {
                if (disposing)
                {
                    consumerSettings.Dispose();
                    consumerSettings = null;
                    professionalSettings.Dispose();
                    professionalSettings = null;


                    disposed = true;
                }
            }
        }

        private bool disposed;
    }
}
