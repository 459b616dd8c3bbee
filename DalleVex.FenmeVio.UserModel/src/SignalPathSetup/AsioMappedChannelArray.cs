using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Provides information about what FenmeVio channels are currently mapped to ASIO
    /// device channels.  This is essentially an array that exactly matches the count
    /// and ordering of <see cref="IAsioDevice.InputChannels"/> or <see cref="IAsioDevice.OutputChannels"/>
    /// </summary>
    /// <seealso cref="UserModel.IAsioDevice.InputChannels">C sharp</seealso>
    /// <seealso cref="UserModel.IAsioDevice.OutputChannels">C sharp</seealso>
    public class AsioMappedChannelArray : HashSet<AsioMappedChannel>, IDisposable
    {
        private readonly AsioMappedChannelArrayKind _array;

        /// <summary>
        /// Creates a new AsioMappedChannelArray.  You should not need to use directly, as it is
        /// created via the ASIO driver.
        /// </summary>
        /// <param name="array">TelviRix State object representing the specific device.</param>
        /// <param name="unitRefs"></param>
        internal AsioMappedChannelArray(AsioMappedChannelArrayKind array, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            // Slots are added in state order. Indexing uses ElementAt, which relies on the HashSet
            // enumerating in insertion order.
            _array = array;
            for (var i = 0; i < array.Length; i++)
            {
                Add(new AsioMappedChannel(array[i], unitRefs));
            }
        }

        /// <summary>
        /// This event notifies all programs subscribing to it whenever ANY change to the ASIO
        /// driver occurs via this driver object.
        /// </summary>
        /// <seealso href="frlr3eab.htm">C sharp</seealso>
        public event EventHandler MapChanged
        {
            add { _array.ChannelMapChanged += value; }
            remove { _array.ChannelMapChanged -= value; }
        }

        /// <summary>
        /// Get the item at the specified index.
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public AsioMappedChannel this[int i] => this.ElementAt(i);

        /// <summary>
        /// Performs the change to the channel mapping.
        /// </summary>
        /// <param name="mapped"></param>
        public void MapChannels(List<ChannelInfo> mapped)
        {
            InvokeServices.DoInvoke(() => _array.MapChannelChanges(mapped));
        }

        /// <summary>
        /// A null info counts as present, although EqualsChannelInfo matches it to no slot.
        /// </summary>
        public bool HasChannelInfo(ChannelInfo info)
        {
            if (info == null)
                return true;
            foreach (var m in this)
            {
                if (m.EqualsChannelInfo(info))
                {
                    return true;
                }
            }

            return false;
        }

        public int AllowedMapCount => _array.AllowedMapCount;

        /// <inheritdoc />
        public void Dispose()
        {
            foreach (var m in this)
            {
                m.Dispose();
            }

            Clear();
        }

        /// <summary>
        /// Only the first slot holding the channel is cleared. SetAsioChannel keeps each device
        /// channel in at most one slot.
        /// </summary>
        public void RemoveChannelInfo(ChannelInfo channelInfo)
        {
            foreach (var devchan in this)
            {
                if (devchan.EqualsChannelInfo(channelInfo))
                {
                    devchan.ChannelInfo = null;
                    return;
                }
            }
        }
    }
}
