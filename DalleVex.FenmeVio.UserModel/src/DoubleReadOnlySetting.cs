/*
 * Exposes a read-only double setting as numbers and text in any unit of its unit family. Values
 * are converted from the variable's own unit using the reference values captured at construction.
 * Each public member runs its work through InvokeServices.DoInvoke, reads the current _var.Value
 * on every call, and hands conversion and formatting to UnitServices.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DalleVex.FenmeVio.UserModel
{
    public class DoubleReadOnlySetting : SettingUnit, IDoubleReadOnlySetting
    {
        private IDoubleKind_ReadOnly _var;
        private IReferencedValues _unitRefs;

        public DoubleReadOnlySetting(IDoubleKind_ReadOnly var, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitReferences)
            : base(var, unitReferences)
        {
            _var = var;
            // The reference values are read from unitReferences.Value only once, here, so later
            // conversions keep using the object returned at this point.
            _unitRefs = unitReferences.Value;
        }
        
        public double Value => InvokeServices.DoInvoke(() => _var.Value);

        public double GetValue(string unit) => 
            InvokeServices.DoInvoke(() => 
            {
                // The requested unit name is resolved relative to the variable's own unit, and the
                // stored value is then converted from that unit into it.
                var destUnit = UnitServices.GetUnitFromStringExact(unit, _var.Unit, true);
                return UnitServices.GetDouble(_unitRefs, _var.Value, _var.Unit, destUnit);
            });

        public string GetText(string unit) =>
            InvokeServices.DoInvoke(() =>
            {
                var destUnit = UnitServices.GetUnitFromStringExact(unit, _var.Unit, true);
                return UnitServices.GetString(_unitRefs, _var.Value, _var.Unit, destUnit);
            });

        public string[] ValuesWithReferenceValue => InvokeServices.DoInvoke(() =>
        {
            List<string> list = new List<string>();
            // Yields one string per unit in the family of the variable's unit, in the order
            // GetUnitFamily returns them, with reference information added where any exists.
            foreach (Unit unit in UnitServices.GetUnitFamily(_var.Unit))
            {
                list.Add(UnitServices.GetStringWithRefInfoIfAny(_unitRefs, _var.Value, _var.Unit, unit));
            }
            return list.ToArray();
        });

        public override string TextWithoutUnit => InvokeServices.DoInvoke(() => UnitServices.GetStringWithoutUnit(_unitRefs, _var.Value, _var.Unit));

        /// <summary>
        /// Formats in the variable's display unit rather than in its stored unit.
        /// </summary>
        public override string TextWithReferenceValue => InvokeServices.DoInvoke(() =>UnitServices.GetStringWithRefInfoIfAny(_unitRefs, _var.Value, _var.Unit, _var.DisplayUnit.Value));

        protected override void AddStatebaseChange(object newValue, IList<DalleVex.Om.StatebaseServices.StatebaseChange> changes)
        {
            throw new NotImplementedException();
        }

        public override string[] Values => InvokeServices.DoInvoke(() =>
        {
            List<string> list = new List<string>();
            foreach (Unit unit in UnitServices.GetUnitFamily(_var.Unit))
            {
                list.Add(UnitServices.GetString(_unitRefs, _var.Value, _var.Unit, unit));
            }
            return list.ToArray();
        });

        public override string Text
        {
            get => InvokeServices.DoInvoke(() => UnitServices.GetString(_unitRefs, _var.Value, _var.Unit, _var.DisplayUnit.Value));
            set => throw new NotImplementedException("Value is readonly");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The fields are cleared after the base dispose, so any member read afterwards has no
            // variable or reference values to work with.
            _var = null;
            _unitRefs = null;
        }
    }
}
