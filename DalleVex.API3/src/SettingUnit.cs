/*
 * Wraps a DalleVex.API.ISettingUnit and exposes the same text, value and state members as Setting,
 * plus unit handling. The unit members give the text with and without its unit, the text with a
 * reference value, the current unit, the list of allowed units and whether the unit is
 * logarithmic. Every member recasts the wrapped object on each call, to IUnitSettings, ISetting or
 * IBaseSetting as needed, and forwards to it.
 */
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual setting
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SettingUnit
    {
        internal DalleVex.API.ISettingUnit Instance { get; }

        internal SettingUnit(DalleVex.API.ISettingUnit instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Setting
        /// </summary>
        public string TextWithoutUnit
        {
            get
            {
                // The as-cast gives null when the wrapped object lacks IUnitSettings. In that case
                // this and the other unit members throw NullReferenceException rather than
                // returning a default.
                return (Instance as IUnitSettings).TextWithoutUnit;
            }
        }
        /// <summary>
        /// Setting
        /// </summary>
        public string TextWithReferenceValue
        {
            get
            {
                return (Instance as IUnitSettings).TextWithReferenceValue;
            }
        }
        /// <summary>
        /// Unit
        /// </summary>
        public string Unit
        {
            get
            {
                return (Instance as IUnitSettings).Unit;
            }
            // The new unit string is forwarded unchanged. Whether it must match an entry of
            // UnitList is decided by the wrapped object, not here.
            set
            {
                (Instance as IUnitSettings).Unit = value;
            }
        }
        /// <summary>
        /// UnitList
        /// </summary>
        public string[] UnitList
        {
            get
            {
                return (Instance as IUnitSettings).UnitList;
            }
        }
        /// <summary>
        /// IsLogUnit
        /// </summary>
        public bool IsLogUnit
        {
            get
            {
                return (Instance as IUnitSettings).IsLogUnit;
            }
        }
        /// <summary>
        /// Setting
        /// </summary>
        public string Text
        {
            get
            {
                return (Instance as ISetting).Text;
            }
            // Writing Text goes through an as-cast to ISetting, so the same null-cast rule applies
            // to both the getter and the setter.
            set
            {
                (Instance as ISetting).Text = value;
            }
        }
        /// <summary>
        /// Values
        /// </summary>
        public string[] Values
        {
            get
            {
                return (Instance as IBaseSetting).Values;
            }
        }
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get
            {
                return (Instance as IBaseSetting).Active;
            }
        }
        /// <summary>
        /// IsEnabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return (Instance as IBaseSetting).IsEnabled;
            }
        }
    }
}
