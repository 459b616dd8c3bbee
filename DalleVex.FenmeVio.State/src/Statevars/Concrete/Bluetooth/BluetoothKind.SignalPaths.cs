using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Whether the module can give each signal path's input and output its Bluetooth profile.</summary>
    public partial class BluetoothKind
    {
        /// <summary>
        /// Sets the profile validity of every signal path of the project: the audio profile must
        /// be offered for the direction (the instrument takes audio as A2DP sink, gives it as A2DP
        /// source; a voice link does both) and its link be open, with the firmware up to date.
        /// </summary>
        public void UpdateProfileValidity()
        {
            CoronaKind root = FindAncestor<CoronaKind>();
            if (root == null)
                return;
            var changes = root.SignalPaths.Items.Select(sp => sp.SignalPathSetup).Where(s => s != null)
                .SelectMany(s => new StatebaseChange[]
                {
                    new ScalarChange(s.InputBluetoothProfileValid, Validity(s.BluetoothProfile.Value, true)),
                    new ScalarChange(s.OutputBluetoothProfileValid, Validity(s.BluetoothProfile.Value, false)),
                }).ToList();
            ChangeBatch.Commit(changes);
        }

        private BluetoothProfileValidFlags Validity(BluetoothProfile profile, bool input)
        {
            BluetoothProfileValidFlags flags = BluetoothProfileValidFlags.None;
            if (IsFirmwareUpdateRequired.Value)
                flags |= BluetoothProfileValidFlags.FirmwareUpgradeNeeded;
            BluetoothProfileSet set = Profiles.Value;
            bool offered;
            bool open;
            if (profile.IsA2dp())
            {
                offered = A2dpEnabled.Value && set.IsAvrcpController() == input;
                open = IsA2dpConnected.Value;
            }
            else if (profile.IsHfp() || profile.IsHsp())
            {
                offered = HfpHspEnabled.Value && (profile.IsHfp() ? set.HasHfp() : set.HasHandsFree() && !set.HasHfp());
                open = profile.IsHfp() ? IsHfpConnected.Value : IsHspConnected.Value;
            }
            else
            {
                offered = false;
                open = false;
            }
            if (!offered)
                flags |= BluetoothProfileValidFlags.ProfileNotEnabled;
            if (!open)
                flags |= BluetoothProfileValidFlags.NotConnected;
            return flags;
        }
    }
}
