/*
 * Exposes a keybox item's name, description and expiration information to COM clients. Each value
 * is read from the wrapped IAPxKeyBoxItem when accessed.
 */
using DalleVex.API;
using System;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a keybox item
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class TelviRixKeyBoxItem
    {
        internal IAPxKeyBoxItem Instance { get; }

        internal TelviRixKeyBoxItem(IAPxKeyBoxItem instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// None of these members keeps a copy, so their values always follow the wrapped item.
        /// </summary>
        public string Name => Instance.Name;

        /// <summary>
        /// Gets the description
        /// </summary>
        public string Description => Instance.Description;

        /// <summary>
        /// Gets the expiration date
        /// </summary>
        public DateTime ExpirationDate => Instance.ExpirationDate;

        /// <summary>
        /// Gets if the module has an expiration date
        /// </summary>
        public bool HasExpirationDate => Instance.HasExpirationDate;
    }
}
