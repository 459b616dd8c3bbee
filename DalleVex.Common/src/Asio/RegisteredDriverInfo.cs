using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace DalleVex.Common
{
    /// <summary>
    /// An ASIO driver installed on this computer, as it registers itself: a key under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\ASIO named after the driver, whose CLSID value is the class the
    /// ASIO host loads (DalleVex.Asio.API.Init). Two infos are equal when name and class are.
    /// </summary>
    public sealed class RegisteredDriverInfo
    {
        public const string AsioKeyName = @"SOFTWARE\ASIO";

        public RegisteredDriverInfo(string name, Guid clsId, string description)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            ClsId = clsId;
            Description = string.IsNullOrEmpty(description) ? name : description;
        }

        /// <summary>No driver (an ASIO profile before one is chosen).</summary>
        public static readonly RegisteredDriverInfo None = new RegisteredDriverInfo(string.Empty, Guid.Empty, string.Empty);

        /// <summary>Whether this is <see cref="None"/>.</summary>
        public bool IsNone => ClsId == Guid.Empty && Name.Length == 0;

        /// <summary>The name of the driver's key.</summary>
        public string Name { get; }

        /// <summary>The COM class of the driver.</summary>
        public Guid ClsId { get; }

        /// <summary>The driver's own description (its Description value), else its name.</summary>
        public string Description { get; }

        /// <summary>
        /// The drivers registered under HKEY_LOCAL_MACHINE\SOFTWARE\ASIO, in the order of their keys;
        /// a key without a readable CLSID is no driver. Empty where the registry holds no such key.
        /// </summary>
        public static RegisteredDriverInfo[] ReadInstalled()
        {
            var drivers = new List<RegisteredDriverInfo>();
            using (RegistryKey asio = Registry.LocalMachine.OpenSubKey(AsioKeyName))
            {
                if (asio == null)
                    return drivers.ToArray();
                foreach (string name in asio.GetSubKeyNames())
                {
                    using (RegistryKey driver = asio.OpenSubKey(name))
                    {
                        if (driver != null && Guid.TryParse(driver.GetValue("CLSID") as string, out Guid clsId))
                            drivers.Add(new RegisteredDriverInfo(name, clsId, driver.GetValue("Description") as string));
                    }
                }
            }
            return drivers.ToArray();
        }

        public override bool Equals(object obj)
        {
            return obj is RegisteredDriverInfo other && other.Name == Name && other.ClsId == ClsId;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode() ^ ClsId.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
