using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The settings of a custom processing plug-in (a measurement's generator, a result): one
    /// kind per property of the plug-in's property set, of the property's type (number with its
    /// unit, whole number with its range, flag, text with its choices or file filter, enum, row
    /// of flags, project item), starting from the plug-in's values. Whether a property is active
    /// is what the plug-in says.
    /// </summary>
    public class CustomProcessingPropertySetKind : ContainerKind
    {
        private readonly Dictionary<string, IScalarKind> _properties = new Dictionary<string, IScalarKind>(StringComparer.InvariantCultureIgnoreCase);
        private readonly IAPxPropertySetContainer _plugin;

        public CustomProcessingPropertySetKind(string name, IAPxPropertySetContainer plugin)
            : base(name)
        {
            _plugin = plugin;
            IAPxPropertySet set = plugin?.Properties;
            if (set == null)
                return;
            foreach (string property in set.PropertyNames)
            {
                ScalarKind kind = MakeKind(set, property);
                if (kind != null)
                    _properties[property] = Add(kind);
            }
        }

        /// <summary>The plug-in's properties, in its order.</summary>
        public IEnumerable<string> PropertyNames
        {
            get { return Children.OfType<IScalarKind>().Select(k => k.Name).ToList(); }
        }

        /// <summary>The kind of a property, or null when there is no such property.</summary>
        public IScalarKind GetPropertyVar(string propertyName)
        {
            return _properties.TryGetValue(propertyName, out IScalarKind kind) ? kind : null;
        }

        /// <summary>Whether the plug-in shows a property while it is not active.</summary>
        public TelviRixPropertyActiveType GetPropertyActiveType(string propertyName)
        {
            return _plugin?.GetPropertyActiveType(propertyName) ?? TelviRixPropertyActiveType.AlwaysEnabled;
        }

        /// <summary>Hands the settings' values to the plug-in's property set, as it computes with them.</summary>
        public void CopyTo(IAPxReadWritePropertySet set)
        {
            foreach (IScalarKind kind in Children.OfType<IScalarKind>())
            {
                switch (kind)
                {
                    case DoubleKind d: set.SetDouble(d.Name, d.Value); break;
                    case IntKind i: set.SetInt(i.Name, i.Value); break;
                    case BoolKind b: set.SetBool(b.Name, b.Value); break;
                    case StringKind s: set.SetString(s.Name, s.Value); break;
                    case ProjectItemKind p: set.SetString(p.Name, p.Value?.Name ?? string.Empty); break;
                    case IGenericEnumKind_ReadWrite e: set.SetEnum(e.Name, e.Value); break;
                    case CustomKind<CustomProcessingBoolArray> f: set.SetBoolArrayValues(f.Name, f.Value.ArrayType, f.Value.Labels, f.Value.Values); break;
                }
            }
        }

        private static ScalarKind MakeKind(IAPxPropertySet set, string property)
        {
            switch (set.GetPropertyType(property))
            {
                case TelviRixPropertyType.Double:
                    Unit unit = UnitServices.GetUnitFromStringExact(set.GetDoubleUnit(property) ?? string.Empty, Unit.NoUnit);
                    return new DoubleKind(property, unit == Unit.Unknown ? Unit.NoUnit : unit, set.GetDouble(property));
                case TelviRixPropertyType.Integer:
                case TelviRixPropertyType.InputChannel:
                case TelviRixPropertyType.OutputChannel:
                    int min = set.GetIntMin(property), max = set.GetIntMax(property);
                    return new IntKind(property, set.GetInt(property), min == int.MinValue ? (int?)null : min, max == int.MaxValue ? (int?)null : max, set.GetIntType(property));
                case TelviRixPropertyType.Boolean:
                    return new BoolKind(property, set.GetBool(property));
                case TelviRixPropertyType.String:
                    string[] choices = set.GetStringChoices(property);
                    return new StringKind(property, set.GetString(property), choices != null && choices.Length > 0 ? choices : null);
                case TelviRixPropertyType.PathString:
                    return new StringKind(property, set.GetString(property), null, set.GetPathFileFilter(property));
                case TelviRixPropertyType.ProjectItemString:
                    return new ProjectItemKind(property, set.GetProjectItemType(property));
                case TelviRixPropertyType.Enum:
                    Enum value = set.GetEnum(property);
                    return (ScalarKind)Activator.CreateInstance(typeof(EnumKind<>).MakeGenericType(value.GetType()), property, value);
                case TelviRixPropertyType.BooleanArray:
                    var flags = new CustomProcessingBoolArray(set.GetBoolArrayType(property), set.GetBoolArrayLabels(property), set.GetBoolArrayValues(property));
                    return new CustomKind<CustomProcessingBoolArray>(property, flags)
                    {
                        Writer = (element, v) => v.WriteTo(element),
                        Reader = element => CustomProcessingBoolArray.ReadFrom(element, flags),
                    };
                default:
                    return null;
            }
        }
    }
}
