/*
 * Base for settings whose state variable has a unit and may also have a separately chosen display
 * unit. The shown unit is the display unit when the variable has one, otherwise its fixed unit.
 * The offered units are the unit family of the fixed unit. A display unit change raises
 * UnitChanged, then property changes for UnitText and HasMultipleUnits, then ValueChanged. A
 * change in the unit references only raises ValueChanged.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DalleVex.API;
    using DalleVex.Common;
    using static DalleVex.Common.InvokeServices;
    using DalleVex.Core;
    using DalleVex.Om.Common;

    public abstract class SettingUnit : Setting, ISettingUnit
    {
        /// <summary>
        /// Held only so Dispose can unsubscribe; it stays null when the variable has no display
        /// unit.
        /// </summary>
        private IEnumKind_ReadWrite<Unit> displayUnitSV;
        /// <summary>
        /// Must not be null, because the constructor subscribes to it immediately.
        /// </summary>
        protected readonly ICustomKind_ReadOnly<ReferencedValues> unitReferences;

        private bool disposed;

        #region Constructors

        protected SettingUnit(IScalarKindWithUnit sv, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
            : base(sv)
        {
            this.unitReferences = unitReferences;
            this.unitReferences.ValueChanged += this.unitServices_UnitRefChanged;

            if (sv.DisplayUnit != null)
            {
                displayUnitSV = sv.DisplayUnit;
                displayUnitSV.ValueChanged += this.DisplayUnit_ValueChanged;
            }
        }
        #endregion

        /// <summary>
        /// When set, the offered unit list leaves out reference units.
        /// </summary>
        public bool IsReference
        {
            get;
            set;
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (displayUnitSV != null)
                        {
                            displayUnitSV.ValueChanged -= this.DisplayUnit_ValueChanged;
                            displayUnitSV = null;
                        }
                        // unitReferences is readonly, so it is only unsubscribed here, not
                        // cleared.
                        if (this.unitReferences != null)
                        {
                            this.unitReferences.ValueChanged -= this.unitServices_UnitRefChanged;
                        }
                    }

                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        public Unit StateUnit => ((IScalarKindWithUnit)StateVariable).Unit;
        public bool IsLogUnit => DoInvoke(() => { return UnitServices.IsDb(Unit); });
        /// <summary>
        /// True when the unit family offers two or more units to choose from.
        /// </summary>
        public bool HasMultipleUnits => UnitList.Count > 1;

        internal ReadOnlyCollection<Unit> UnitList
        {
            get
            {
                if (IsReference)
                {
                    // A new read-only collection is built on each access, from the unit family of
                    // the fixed unit rather than the display unit.
                    return new ReadOnlyCollection<Unit>(UnitServices.GetUnitFamilyWithoutRefUnits(StateUnit));
                }

                return new ReadOnlyCollection<Unit>(UnitServices.GetUnitFamily(StateUnit));
            }
        }

        public event EventHandler UnitChanged;

        string IUnitSettings.Unit
        {
            get
            {
                return DoInvoke(() =>
                                {
                                    IScalarKindWithUnit scalarKind = (IScalarKindWithUnit)StateVariable;
                                    if (scalarKind.DisplayUnit != null)
                                    {
                                        return UnitServices.GetUnitString(scalarKind.DisplayUnit.Value);
                                    }
                                    return UnitServices.GetUnitString(scalarKind.Unit);
                                });
            }
            set
            {
                DoInvoke(() =>
                        {
                            IScalarKindWithUnit scalarKind = (IScalarKindWithUnit)StateVariable;
                            // Without a display unit the setter does nothing, because the fixed
                            // unit is not changed here.
                            if (scalarKind.DisplayUnit != null)
                            {
                                // The current display unit is passed to the parser along with the
                                // text. The variable is written only when the parsed unit differs,
                                // so setting the same unit raises no change.
                                Unit unit = UnitServices.GetUnitFromStringExact(value, scalarKind.DisplayUnit.Value, true);
                                if (scalarKind.DisplayUnit.Value != unit)
                                {
                                    scalarKind.DisplayUnit.Value = unit;
                                }
                            }
                        });
            }
        }

        string[] IUnitSettings.UnitList
        {
            get
            {
                return DoInvoke(() =>
                                {
                                    var units = new List<string>();
                                    foreach (Unit unit in UnitList)
                                    {
                                        units.Add(UnitServices.GetUnitString(unit));
                                    }
                                    return units.ToArray();
                                });
            }
        }

        public Unit Unit
        {
            get
            {
                return DoInvoke(() =>
                                {
                                    IScalarKindWithUnit scalarKind = (IScalarKindWithUnit)StateVariable;
                                    if (scalarKind.DisplayUnit != null)
                                    {
                                        return scalarKind.DisplayUnit.Value;
                                    }
                                    return scalarKind.Unit;
                                });
            }
        }

        private void DisplayUnit_ValueChanged(object sender, EventArgs e)
        {
            OnCurrentUnitChanged(this, e);
        }

        protected virtual void OnUnitChanged()
        {
            OnPropertyChanged("UnitText");
            OnPropertyChanged("HasMultipleUnits");
            OnValueChanged(this, EventArgs.Empty);
        }

        protected void OnCurrentUnitChanged(object sender, EventArgs e)
        {
            // Raising UnitChanged is serialized with any other code that locks on this instance;
            // the follow-up notifications run outside the lock.
            lock (this)
            {
                if (UnitChanged != null)
                {
                    UnitChanged(this, EventArgs.Empty);
                }
            }

            OnUnitChanged();
        }

        /// <summary>
        /// String showing the current unit of a sweep sweep or measurement properties. Blank for no unit.
        /// </summary>
        /// <value>
        /// Text representation of the <see cref="ISettingUnit.Unit"/>
        /// </value>
        public string UnitText
        {
            get
            {
                // Unlike the IUnitSettings.Unit setter, this setter parses against the current
                // Unit and writes the display unit even when it is unchanged. With no display unit
                // it does nothing.
                return DoInvoke(() => { return UnitServices.GetUnitString(Unit); });
            }
            set
            {
                DoInvoke(() =>
                        {
                            Unit parsedUnit = UnitServices.GetUnitFromStringExact(value, Unit, true);
                            IScalarKindWithUnit scalarKind = (IScalarKindWithUnit)StateVariable;
                            if (scalarKind.DisplayUnit != null)
                            {
                                scalarKind.DisplayUnit.Value = parsedUnit;
                            }
                        });
            }
        }

        public abstract string TextWithoutUnit { get; }

        public abstract string TextWithReferenceValue { get; }

        protected void unitServices_UnitRefChanged(object sender, EventArgs e)
        {
            // A reference value change is reported as a value change of this setting, so views
            // re-read its value.
            OnValueChanged(this, EventArgs.Empty);
        }
    }
}
