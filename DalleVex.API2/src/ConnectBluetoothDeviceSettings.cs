namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConnectBluetoothDeviceSettings
    {
        internal readonly IConnectBluetoothDeviceSettings Instance;
        internal ConnectBluetoothDeviceSettings(IConnectBluetoothDeviceSettings instance) { this.Instance = instance; }

        public int ScanDuration
        {
            get
            {
                return this.Instance.ScanDuration;
            }
            set
            {
                this.Instance.ScanDuration = value;
            }
        }
        
        public bool FindAllDevicesInInquiry
        {
            get
            {
                return this.Instance.FindAllDevicesInInquiry;
            }
            set
            {
                this.Instance.FindAllDevicesInInquiry = value;
            }
        }
        
        public int MaxDevicesInInquiry
        {
            get
            {
                return this.Instance.MaxDevicesInInquiry;
            }
            set
            {
                this.Instance.MaxDevicesInInquiry = value;
            }
        }
        
        public string InquiryDeviceClass
        {
            get
            {
                return this.Instance.InquiryDeviceClass;
            }
            set
            {
                this.Instance.InquiryDeviceClass = value;
            }
        }
        
        public DalleVex.API.BluetoothDeviceAutoConnectType ConnectType
        {
            get
            {
                return this.Instance.ConnectType;
            }
            set
            {
                this.Instance.ConnectType = value;
            }
        }
        
        public bool SelectFirstDevice
        {
            get
            {
                return this.Instance.SelectFirstDevice;
            }
            set
            {
                this.Instance.SelectFirstDevice = value;
            }
        }
        
        public string PartialAddress
        {
            get
            {
                return this.Instance.PartialAddress;
            }
            set
            {
                this.Instance.PartialAddress = value;
            }
        }
        
        public string SpecificAddress
        {
            get
            {
                return this.Instance.SpecificAddress;
            }
            set
            {
                this.Instance.SpecificAddress = value;
            }
        }
        
        public string DeviceAddressVariable
        {
            get
            {
                return this.Instance.DeviceAddressVariable;
            }
            set
            {
                this.Instance.DeviceAddressVariable = value;
            }
        }
        
        public bool PinRequired
        {
            get
            {
                return this.Instance.PinRequired;
            }
            set
            {
                this.Instance.PinRequired = value;
            }
        }
        
        public string Pin
        {
            get
            {
                return this.Instance.Pin;
            }
            set
            {
                this.Instance.Pin = value;
            }
        }
        
        public bool ForcePairing
        {
            get
            {
                return this.Instance.ForcePairing;
            }
            set
            {
                this.Instance.ForcePairing = value;
            }
        }
        
        public DalleVex.API.BluetoothConnectProfile Profile
        {
            get
            {
                return this.Instance.Profile;
            }
            set
            {
                this.Instance.Profile = value;
            }
        }
        
        public BluetoothCodecSettings CodecSettings
        {
            get
            {
                return new BluetoothCodecSettings(this.Instance.CodecSettings);
            }
        }
    }
}
