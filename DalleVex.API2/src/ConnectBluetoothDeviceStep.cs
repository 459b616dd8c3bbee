namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConnectBluetoothDeviceStep
    {
        internal readonly IConnectBluetoothDeviceStep Instance;
        internal ConnectBluetoothDeviceStep(IConnectBluetoothDeviceStep instance) { this.Instance = instance; }

        public bool Enabled
        {
            get
            {
                return this.Instance.Enabled;
            }
            set
            {
                this.Instance.Enabled = value;
            }
        }
        
        public string Name
        {
            get
            {
                return (this.Instance as ISequenceStep).Name;
            }
            set
            {
                (this.Instance as ISequenceStep).Name = value;
            }
        }
        
        public DalleVex.API.SequenceStepType StepType
        {
            get
            {
                return (this.Instance as ISequenceStep).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return (this.Instance as ISequenceStep).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return (this.Instance as ISequenceStep).StepIndex;
            }
        }
        
        public void Delete()
        {
            (this.Instance as ISequenceStep).Delete();
        }
        
        public bool CopyToClipboard()
        {
            return (this.Instance as ISequenceStep).CopyToClipboard();
        }
        
        public void MoveTo(int index)
        {
            (this.Instance as ISequenceStep).MoveTo(index);
        }

        public int ScanDuration
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).ScanDuration;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).ScanDuration = value;
            }
        }
        
        public bool FindAllDevicesInInquiry
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).FindAllDevicesInInquiry;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).FindAllDevicesInInquiry = value;
            }
        }
        
        public int MaxDevicesInInquiry
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).MaxDevicesInInquiry;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).MaxDevicesInInquiry = value;
            }
        }
        
        public string InquiryDeviceClass
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).InquiryDeviceClass;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).InquiryDeviceClass = value;
            }
        }
        
        public DalleVex.API.BluetoothDeviceAutoConnectType ConnectType
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).ConnectType;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).ConnectType = value;
            }
        }
        
        public bool SelectFirstDevice
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).SelectFirstDevice;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).SelectFirstDevice = value;
            }
        }
        
        public string PartialAddress
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).PartialAddress;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).PartialAddress = value;
            }
        }
        
        public string SpecificAddress
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).SpecificAddress;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).SpecificAddress = value;
            }
        }
        
        public string DeviceAddressVariable
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).DeviceAddressVariable;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).DeviceAddressVariable = value;
            }
        }
        
        public bool PinRequired
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).PinRequired;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).PinRequired = value;
            }
        }
        
        public string Pin
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).Pin;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).Pin = value;
            }
        }
        
        public bool ForcePairing
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).ForcePairing;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).ForcePairing = value;
            }
        }
        
        public DalleVex.API.BluetoothConnectProfile Profile
        {
            get
            {
                return (this.Instance as IConnectBluetoothDeviceSettings).Profile;
            }
            set
            {
                (this.Instance as IConnectBluetoothDeviceSettings).Profile = value;
            }
        }
        
        public BluetoothCodecSettings CodecSettings
        {
            get
            {
                return new BluetoothCodecSettings((this.Instance as IConnectBluetoothDeviceSettings).CodecSettings);
            }
        }
    }
}
