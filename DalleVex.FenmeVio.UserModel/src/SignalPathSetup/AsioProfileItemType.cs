/*
 * Wraps either an AsioProfile, shown by its device name, or a named entry carrying an OnSelected
 * callback, and ToString supplies the text to display.
 */
using System;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    internal class AsioProfileItemType
    {
        internal AsioProfile Profile;
        private readonly string _name;
        internal Action OnSelected;

        public AsioProfileItemType(AsioProfile prof)
        {
            Profile = prof;
            _name = prof.DeviceInfo.Name;
        }

        /// <summary>
        /// Profile stays null for this kind of item.
        /// </summary>
        public AsioProfileItemType(string name, Action action)
        {
            _name = name;
            OnSelected = action;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
