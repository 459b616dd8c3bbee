using System;
using System.Collections.Generic;
using DalleVex.API;

namespace SecuritySupport.KeyBoxOptionInfo
{
    /// <summary>Whom a key box option is for: the instrument itself or one of its auxiliary modules.</summary>
    public enum OptionType
    {
        TelviRix,
        Auxiliary,
    }

    /// <summary>An option of the instrument's key box: its type and code, valid up to its expiration (DateTime.MaxValue: never expires).</summary>
    public class OptionInfo
    {
        /// <summary>The codes of the options whose code differs from their number in TelviRixOption.</summary>
        private static readonly Dictionary<TelviRixOption, int> Codes = new Dictionary<TelviRixOption, int>
        {
            { TelviRixOption.Pesq, 4 },
            { TelviRixOption.Polqa, 9 },
            { TelviRixOption.ADCMeasurements, 107 },
        };

        public OptionInfo(OptionType type, int code, DateTime expirationDate)
        {
            Type = type;
            Code = code;
            ExpirationDate = expirationDate;
        }

        public OptionType Type { get; }
        public int Code { get; }
        public DateTime ExpirationDate { get; }

        /// <summary>The key box code of a software option.</summary>
        public static int CodeOf(TelviRixOption option)
        {
            return Codes.TryGetValue(option, out int code) ? code : (int)option;
        }
    }

    /// <summary>A key box entry as the user sees it: the option's name and what it is, and when it expires.</summary>
    public class KeyBoxItemInfo
    {
        public KeyBoxItemInfo(string name, string description, DateTime expiration)
        {
            Name = name;
            Description = description;
            Expiration = expiration;
        }

        public string Name { get; }
        public string Description { get; }
        public DateTime Expiration { get; }
    }
}
