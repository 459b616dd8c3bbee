/*
 * Week-of-manufacture values, where each member's number equals its week from 1 to 53, plus 255 as
 * a separate marker, so a raw stored number casts straight to a member.
 */
using DalleVex.Core;
using System.ComponentModel;

namespace DalleVex.EDID {
    /// <summary>
    /// TypeDescriptor-based consumers convert this enum through ResourceEnumTypeConverter instead
    /// of the default EnumConverter.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum WeekOfManufacture {
        /// <summary>
        /// Numbering starts at 1 with no zero member, so casting 0 gives an unnamed value.
        /// </summary>
        Week_1 = 1,
        Week_2 = 2,
        Week_3 = 3,
        Week_4 = 4,
        Week_5 = 5,
        Week_6 = 6,
        Week_7 = 7,
        Week_8 = 8,
        Week_9 = 9,
        Week_10 = 10,
        Week_11 = 11,
        Week_12 = 12,
        Week_13 = 13,
        Week_14 = 14,
        Week_15 = 15,
        Week_16 = 16,
        Week_17 = 17,
        Week_18 = 18,
        Week_19 = 19,
        Week_20 = 20,
        Week_21 = 21,
        Week_22 = 22,
        Week_23 = 23,
        Week_24 = 24,
        Week_25 = 25,
        Week_26 = 26,
        Week_27 = 27,
        Week_28 = 28,
        Week_29 = 29,
        Week_30 = 30,
        Week_31 = 31,
        Week_32 = 32,
        Week_33 = 33,
        Week_34 = 34,
        Week_35 = 35,
        Week_36 = 36,
        Week_37 = 37,
        Week_38 = 38,
        Week_39 = 39,
        Week_40 = 40,
        Week_41 = 41,
        Week_42 = 42,
        Week_43 = 43,
        Week_44 = 44,
        Week_45 = 45,
        Week_46 = 46,
        Week_47 = 47,
        Week_48 = 48,
        Week_49 = 49,
        Week_50 = 50,
        Week_51 = 51,
        Week_52 = 52,
        Week_53 = 53,
        /// <summary>
        /// 255, the largest byte value, lies outside the week range.
        /// </summary>
        UseYearOfManufacture = 255
    }
}
