/*
 * Input-side model that adds the connected profile setting and a read-only connect-enabled flag
 * taken from the input settings. Dispose clears the settings reference, after which both
 * properties throw NullReferenceException.
 */
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    public class BluetoothLeInputUiModel : BluetoothLeUiModel
    {
        private BluetoothLeInputSettings _inputSettings;
        public BluetoothLeInputUiModel(BluetoothLeInputSettings settings) : base(settings)
        {
            _inputSettings = settings;
        }
        public EnumSetting<BleProfile> ConnectedSetting => _inputSettings.ConnectedSetting;

        public IBoolKind_ReadOnly ConnectEnabled => _inputSettings.IsConnectEnabled;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inputSettings = null;
            }
            base.Dispose(disposing);
        }
    }
}
