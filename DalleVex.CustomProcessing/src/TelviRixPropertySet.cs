/*
 * Stores named, typed settings as a list of property objects. A Set method creates the property on
 * its first call and updates it on later calls through SetValue, which validates the value and
 * records in IsChanging whether it differs from the old one. Get methods find a property by name,
 * ignoring case, and throw when the name is absent or holds another type. The explicit
 * ClearChanges resets every change flag, so IsChanging reports only the updates made since the
 * last clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Each name maps to at most one entry, because every Set method looks the name up before
    /// adding and GetProperty throws when the name already holds another type.
    /// </summary>
    public sealed class TelviRixPropertySet : IAPxPropertySet, IAPxReadWritePropertySet, IClearChanges
    {
        /// <summary>
        /// Base class for all of the property value object.
        /// </summary>
        private abstract class PropertyObjBase
        {
            /// <summary>
            /// Type tag reported by GetPropertyType, such as "Double", "String", "PathString",
            /// "Integer", "Boolean", "Enum" or "BooleanArray".
            /// </summary>
            public readonly string PropertyType;
            public readonly string Name;

            /// <summary>
            /// Starts false when a property is created. SetValue sets it and ClearChanges resets
            /// it.
            /// </summary>
            public bool IsChanging { get; protected set; }

            protected PropertyObjBase(string name, string propType, string unit = null)
            {
                Name = name;
                PropertyType = propType;
            }
        }

        /// <summary>
        /// Adds the typed value. After construction, Value changes only through SetValue.
        /// </summary>
        private abstract class PropertyObj<T> : PropertyObjBase, IClearChanges
        {
            public T Value { get; private set; }

            /// <summary>
            /// This method should return a flag indicating whether val is different from Value.
            /// </summary>
            protected abstract bool ComputeIsChanging(T newVal);

            /// <summary>
            /// Validation runs first, so an invalid value throws and leaves both Value and
            /// IsChanging as they were.
            /// </summary>
            public void SetValue(T val)
            {
                // CheckValue takes val by reference and may replace it. StringProperty uses this
                // to store the matching choice's own casing.
                if (CheckValue(ref val) == false)
                    throw new Exception("The specified value is invalid.");

                // Must run before Value is replaced, because ComputeIsChanging compares the new
                // value against the current one.
                IsChanging = ComputeIsChanging(val);
                Value = val;
            }

            /// <summary>
            /// This method can be overidden to verify that val is a valid value and can
            /// optionally modify the val to contain the correct value.
            /// </summary>
            protected virtual bool CheckValue(ref T val)
            {
                return true;
            }

            protected PropertyObj(string name, string propType, T value, string unit = null) : base(name, propType, unit)
            {
                // The initial value bypasses CheckValue, and IsChanging stays false.
                Value = value;
            }

            public void ClearChanges()
            {
                IsChanging = false;
            }
        }
        private class ValueTypePropertyObj<T> : PropertyObj<T> where T : struct
        {
            protected override bool ComputeIsChanging(T newVal)
            {
                // For double this uses double.Equals, so setting NaN over NaN is not counted as a
                // change.
                return Value.Equals(newVal) == false;
            }

            public ValueTypePropertyObj(string name, string propType, T value, string unit = null) : base(name, propType, value, unit)
            {
            }
        }

        private class DoubleProperty : ValueTypePropertyObj<double>
        {
            public DoubleProperty(string name, double value, string unit = null) :
                base(name, "Double", value, unit)
            {
                // A null unit is stored as an empty string.
                Unit = unit ?? string.Empty;
            }

            /// <summary>
            /// On an update, a null unit keeps the previous unit. Changing only the unit does not
            /// set IsChanging, since only the numeric value is compared.
            /// </summary>
            public void SetValue(double val, string unit = null)
            {
                base.SetValue(val);
                if (unit != null)
                    Unit = unit;
            }

            public string Unit { get; private set; }
        }

        private class StringProperty : PropertyObj<string>
        {
            public readonly string[] Choices;
            public readonly string FileFilter;
            /// <summary>
            /// The property is tagged "PathString" when a non-empty file filter is given and
            /// "String" otherwise.
            /// </summary>
            public StringProperty(string name, string value, string[] choices, string fileFilter) :
                base(name, string.IsNullOrEmpty(fileFilter) ? "String" : "PathString", value)
            {
                Choices = choices;
                FileFilter = fileFilter;
            }

            protected override bool ComputeIsChanging(string newVal)
            {
                // A change is reported when exactly one side is null or empty, or when a
                // culture-sensitive comparison of the two strings is nonzero.
                return (string.IsNullOrEmpty(Value) != string.IsNullOrEmpty(newVal)) ||
                       (string.Compare(Value, newVal, StringComparison.CurrentCulture) != 0);
            }

            /// <summary>
            /// With no choices, any string is accepted. Otherwise the match ignores case and the
            /// stored value takes the choice's spelling. For example, with choices {"Low", "High"},
            /// "high" is stored as "High", while "Mid" fails and SetValue throws.
            /// </summary>
            protected override bool CheckValue(ref string val)
            {
                if (Choices == null || Choices.Length == 0)
                    return true;
                foreach (string choice in Choices)
                {
                    if (string.Compare(val, choice, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        val = choice;
                        return true;
                    }
                }
                return false;
            }
        }

        private class IntegerProperty : ValueTypePropertyObj<int>
        {
            public readonly string FieldType;
            public readonly int? Min;
            public readonly int? Max;

            /// <summary>
            /// Min and Max are kept only to be reported by GetIntMin and GetIntMax, and a null
            /// bound is reported as the int limit.
            /// </summary>
            public IntegerProperty(string name, string propType, int value, string intType, int? min = null, int? max = null) : base(name, propType, value)
            {
                // A null integer type is stored as an empty string.
                FieldType = (intType ?? string.Empty);
                Min = min;
                Max = max;
            }
        }

        private class ProjectItemStringProperty : PropertyObj<string>
        {
            public readonly string ProjectItemType;

            public ProjectItemStringProperty(string name, string itemType) : base(name, "ProjectItemString", string.Empty)
            {
                ProjectItemType = itemType;
            }

            protected override bool ComputeIsChanging(string newVal)
            {
                return (string.IsNullOrEmpty(Value) != string.IsNullOrEmpty(newVal)) ||
                       (string.Compare(Value, newVal, StringComparison.CurrentCulture) != 0);
            }
        }

        /// <summary>
        /// Holds any enum boxed as Enum under the single tag "Enum", so one property can later take
        /// a value of another enum type.
        /// </summary>
        private class EnumProperty : PropertyObj<Enum>
        {
            public EnumProperty(string name, Enum value, string unit = null) :
                base(name, "Enum", value, unit)
            { }

            protected override bool ComputeIsChanging(Enum newVal)
            {
                // Enum.Equals is false when the enum types differ, so switching to another enum
                // type counts as a change.
                return Value.Equals(newVal) == false;
            }
        }

        private class BoolArrayProperty : PropertyObj<bool[]>
        {
            public BoolArrayProperty(string name, string propType, string arrayType, string[] labels, bool[] values) :
                base(name, propType, values)
            {
                Labels = labels;
                ArrayType = arrayType;
            }

            /// <summary>
            /// Compares contents, not references, so an equal copy does not count as a change.
            /// </summary>
            protected override bool ComputeIsChanging(bool[] newVal)
            {
                return (AreArraysEqual(Value, newVal) == false);
            }

            public readonly string[] Labels;
            public readonly string ArrayType;
        }


        /// <summary>
        /// Shared zero-length array returned when a string has no choices. SetPathString also
        /// passes it, so path strings accept any value.
        /// </summary>
        private static readonly string[] EmptyChoices = new string[0];

        /// <summary>
        /// Keeps insertion order, which is the order PropertyNames returns. Every lookup scans the
        /// list linearly.
        /// </summary>
        private readonly List<PropertyObjBase> _properties = new List<PropertyObjBase>();

        /// <summary>
        /// If the name already exists with another type, GetProperty throws before anything is
        /// stored.
        /// </summary>
        public void SetDouble(string name, double val, string unit = null)
        {
            PropertyObj<double> propObj = GetProperty<double>(name, false);
            if (propObj != null)
            {
                DoubleProperty pobj = propObj as DoubleProperty;
                if (pobj == null)
                    throw new Exception("Property is not a double.");
                pobj.SetValue(val, unit);
            }
            else
            {
                // A new property starts with IsChanging false, so creating a property never
                // reports a change.
                _properties.Add(new DoubleProperty(name, val, unit));
            }
        }

        /// <summary>
        /// This method is for TelviRix internal purposes only. Do not use.
        /// </summary>
        public void SetCursorDouble(string name, double val, Color cursorColor, int cursorWidth, DashStyle cursorStyle)
        {
            // Empty by design for TelviRix internal purposes.
        }

        /// <summary>
        /// Throws "Property not found." for a missing name, and the type error when the name holds
        /// another type.
        /// </summary>
        public double GetDouble(string propertyName)
        {
            return GetProperty<double>(propertyName, true).Value;
        }

        public string GetDoubleUnit(string name)
        {
            // A missing name gives null here, so it throws "Property is not a double" rather than
            // "Property not found."
            DoubleProperty prop = GetProperty<double>(name, false) as DoubleProperty;
            if (prop == null)
                throw new Exception("Property is not a double");

            return prop.Unit;
        }

        /// <summary>
        /// This method is for TelviRix internal purposes only. Do not use.
        /// </summary>
        public Color GetCursorColor(string propertyName)
        {
            // SetCursorDouble stores nothing, so this and the two cursor getters below return
            // fixed values for any name.
            return Color.Empty;
        }

        /// <summary>
        /// This method is for TelviRix internal purposes only. Do not use.
        /// </summary>
        public int GetCursorWidth(string propertyName)
        {
            return -1;
        }

        /// <summary>
        /// This method is for TelviRix internal purposes only. Do not use.
        /// </summary>
        public DashStyle GetCursorStyle(string propertyName)
        {
            return DashStyle.Solid;
        }

        /// <summary>
        /// intType is used only when the property is created. Later calls change only the value.
        /// </summary>
        public void SetInt(string name, int val, string intType = null)
        {
            PropertyObj<int> propObj = GetProperty<int>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new IntegerProperty(name, "Integer", val, intType));
            }
        }

        /// <summary>
        /// min and max are stored only when the property is created. On later calls they are
        /// ignored and only the value changes.
        /// </summary>
        public void SetMinMaxInt(string name, int val, int min, int max)
        {
            PropertyObj<int> propObj = GetProperty<int>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new IntegerProperty(name, "Integer", val, null, min, max));
            }
        }


        public int GetInt(string name)
        {
            return GetProperty<int>(name, true).Value;
        }

        public int GetIntMin(string name)
        {
            IntegerProperty prop = GetProperty<int>(name, false) as IntegerProperty;
            if (prop == null)
                throw new Exception("Property is not an integer.");

            // A property without a lower bound reports int.MinValue. A missing name throws the
            // "not an integer" error.
            return prop.Min ?? int.MinValue;
        }

        public int GetIntMax(string name)
        {
            IntegerProperty prop = GetProperty<int>(name, false) as IntegerProperty;
            if (prop == null)
                throw new Exception("Property is not an integer.");

            return prop.Max ?? int.MaxValue;
        }

        public string GetIntType(string name)
        {
            IntegerProperty prop = GetProperty<int>(name, false) as IntegerProperty;
            if (prop == null)
                throw new Exception("Property is not an integer.");

            return prop.FieldType;
        }


        /// <summary>
        /// Booleans use the generic value-type holder, tagged "Boolean".
        /// </summary>
        public void SetBool(string name, bool val)
        {
            PropertyObj<bool> propObj = GetProperty<bool>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new ValueTypePropertyObj<bool>(name, "Boolean", val));
            }
        }

        public bool GetBool(string name)
        {
            return GetProperty<bool>(name, true).Value;
        }

        /// <summary>
        /// Choices are fixed when the property is created. Later calls validate the value against
        /// the stored choices and ignore the choices passed in. Calling with no choices gives an
        /// empty array, so any value is accepted.
        /// </summary>
        public void SetString(string name, string val, params string[] choices)
        {
            PropertyObj<string> propObj = GetProperty<string>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new StringProperty(name, val, choices, null));
            }
        }

        /// <summary>
        /// If the name already holds a plain string, the update keeps that property's choices and
        /// its "String" tag, and fileFilter is ignored.
        /// </summary>
        public void SetPathString(string name, string val, string fileFilter)
        {
            PropertyObj<string> propObj = GetProperty<string>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new StringProperty(name, val, EmptyChoices, fileFilter));
            }
        }

        public string GetProjectItemType(string propertyName)
        {
            // Both a missing name and a string of another kind throw "Property is not a project
            // item".
            ProjectItemStringProperty prop = GetProperty<string>(propertyName, false) as ProjectItemStringProperty;
            if (prop == null)
                throw new Exception("Property is not a project item");

            return prop.ProjectItemType;
        }

        public void SetProjectItemString(string name, string itemType)
        {
        }


        public string GetString(string name)
        {
            return GetProperty<string>(name, true).Value;
        }

        public string[] GetStringChoices(string name)
        {
            StringProperty prop = GetProperty<string>(name, false) as StringProperty;
            if (prop == null)
                throw new Exception("Property is not a string.");

            // A null choices array is reported as the shared empty array.
            return prop.Choices ?? EmptyChoices;
        }

        public string GetPathFileFilter(string name)
        {
            StringProperty prop = GetProperty<string>(name, false) as StringProperty;
            if (prop == null)
                throw new Exception("Property is not a string.");

            return prop.FileFilter ?? string.Empty;
        }


        /// <summary>
        /// The first call fixes the "Enum" tag. Later calls accept a value of any enum type.
        /// </summary>
        public void SetEnum(string name, Enum val)
        {
            PropertyObj<Enum> propObj = GetProperty<Enum>(name, false);
            if (propObj != null)
            {
                propObj.SetValue(val);
            }
            else
            {
                _properties.Add(new EnumProperty(name, val));
            }
        }

        /// <summary>
        /// Returns true for the same reference, including both null. It returns false when exactly
        /// one array is null or the lengths differ.
        /// </summary>
        private static bool AreArraysEqual<T>(T[] ar1, T[] ar2)
        {
            if (object.ReferenceEquals(ar1, ar2))
                return true;

            if ((ar1 == null) || (ar2 == null))
                return false;

            if (ar1.Length != ar2.Length)
                return false;

            // Only bool arrays use this helper, so the value-type branch is the one taken.
            if (typeof(T).IsValueType)
            {
                for (int i = 0; i < ar1.Length; ++i)
                {
                    if (ar1[i].Equals(ar2[i]) == false)
                        return false;
                }
            }
            else
            {
                for (int i = 0; i < ar1.Length; ++i)
                {
                    // A pair where either element is null is skipped, so such a pair never makes
                    // the arrays unequal.
                    if ((ar1[i] == null) || (ar2[i] == null))
                        continue;

                    if (ar1[i].Equals(ar2[i]) == false)
                        return false;
                }
            }
            return true;
        }

        public int GetBoolArrayLength(string propertyName)
        {
            // A missing name or a wrong type throws inside GetProperty, so the null check here
            // catches only another kind of bool-array holder.
            BoolArrayProperty prop = GetProperty<bool[]>(propertyName, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            return prop.Value.Length;
        }

        public bool GetBoolArrayValue(string propertyName, int index)
        {
            BoolArrayProperty prop = GetProperty<bool[]>(propertyName, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            // Indices outside 0 to length minus 1 throw IndexOutOfRangeException.
            if ((index >= 0) && (index < prop.Value.Length))
                return prop.Value[index];

            throw new IndexOutOfRangeException();
        }

        public bool[] GetBoolArrayValues(string propertyName)
        {
            BoolArrayProperty prop = GetProperty<bool[]>(propertyName, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            // Returns a copy, so edits by the caller cannot change the stored values or go around
            // change tracking.
            return (bool[])prop.Value.Clone();
        }

        public string[] GetBoolArrayLabels(string propertyName)
        {
            BoolArrayProperty prop = GetProperty<bool[]>(propertyName, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            // Null labels stay null. Otherwise a copy is returned, as for the values.
            return (prop.Labels == null ? null : (string[])prop.Labels.Clone());
        }

        public string GetBoolArrayType(string propertyName)
        {
            BoolArrayProperty prop = GetProperty<bool[]>(propertyName, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            return prop.ArrayType;
        }

        /// <summary>
        /// values must not be null. labels may be null, but if given they must match the length of
        /// values, so three values with two labels throws.
        /// </summary>
        public void SetBoolArrayValues(string name, string boolArrayType, string[] labels, bool[] values)
        {
            if ((values == null) || (labels != null && labels.Length != values.Length))
                throw new Exception("Labels and Values must be the same length.");

            BoolArrayProperty prop = GetProperty<bool[]>(name, false) as BoolArrayProperty;
            if (prop != null)
            {
                // Stores a copy of the new values, so the length may change and IsChanging is
                // updated.
                prop.SetValue((bool[])values.Clone());
                // The label array keeps its creation length and is overwritten in place up to the
                // shorter length. For example, four stored labels and two new ones replace only
                // the first two. If no labels were stored at creation, new labels are dropped.
                if (labels != null && prop.Labels != null)
                    Array.Copy(labels, prop.Labels, Math.Min(labels.Length, prop.Labels.Length));
            }
            else
            {
                _properties.Add(new BoolArrayProperty(name, "BooleanArray", boolArrayType, labels, values));
            }
        }

        /// <summary>
        /// Works on a clone and passes it to SetValue so that AreArraysEqual sees old and new
        /// contents. An edit in place would compare the array with itself and never report a
        /// change.
        /// </summary>
        public void SetBoolArrayValue(string name, int index, bool boolVal)
        {
            BoolArrayProperty prop = GetProperty<bool[]>(name, true) as BoolArrayProperty;
            if (prop == null)
                throw new Exception("Property is not a Boolean Array.");

            if ((index >= 0) && (index < prop.Value.Length))
            {
                bool[] newValues = (bool[])prop.Value.Clone();
                newValues[index] = boolVal;
                prop.SetValue(newValues);
            }
            else
                throw new IndexOutOfRangeException();
        }

        public Enum GetEnum(string name)
        {
            return GetProperty<Enum>(name, true).Value;
        }


        /// <summary>
        /// Builds a new array on each read, in insertion order.
        /// </summary>
        public string[] PropertyNames => _properties.Select((p) => p.Name).ToArray();

        /// <summary>
        /// Scans in insertion order with a case-insensitive match, and throws when no property has
        /// the name.
        /// </summary>
        public string GetPropertyType(string propertyName)
        {
            foreach (PropertyObjBase prop in _properties)
            {
                if (string.Compare(prop.Name, propertyName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    return prop.PropertyType;
            }

            throw new Exception("Property not found.");
        }


        public bool Contains(string propertyName)
        {
            return _properties.Any((p) => string.Compare(p.Name, propertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        public void Remove(string propertyName)
        {
            // A trailing "*" turns the name into a prefix. For example, "Gain*" removes "Gain1"
            // and "GainL". The prefix match uses StartsWith and is case-sensitive, so "gain1"
            // stays, and "*" alone removes every property.
            var anyStarred = propertyName.EndsWith("*");
            if (anyStarred)
                propertyName = propertyName.Substring(0, propertyName.Length - 1);

            // Walks backwards so that RemoveAt does not shift entries still waiting to be visited.
            for (int i = _properties.Count - 1; i >= 0; --i)
            {
                PropertyObjBase prop = _properties[i];
                if (anyStarred)
                {
                    if (prop.Name.StartsWith(propertyName))
                        _properties.RemoveAt(i);
                }
                else if (string.Compare(prop.Name, propertyName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // An exact, case-insensitive name removes only the first match found from the
                    // end and stops. An absent name does nothing.
                    _properties.RemoveAt(i);
                    return;
                }
            }
        }


        public bool IsChanging(string name)
        {
            // Returns false for a missing name as well as for an unchanged property.
            return _properties.Any((p) => (string.Compare(p.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0) && p.IsChanging);
        }


        /// <summary>
        /// Returns the first case-insensitive name match. A match of another type always throws,
        /// whatever throwException is set to. A missing name throws or returns null depending on
        /// the flag, and the Set methods use null to decide whether to add.
        /// </summary>
        private PropertyObj<T> GetProperty<T>(string name, bool throwException = true)
        {
            foreach (PropertyObjBase prop in _properties)
            {
                if (string.Compare(name, prop.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    PropertyObj<T> propObj = prop as PropertyObj<T>;
                    if (propObj == null)
                        throw new Exception($"The property {prop.Name} already exists with data type {prop.PropertyType}.");
                    return propObj;
                }
            }

            if (throwException)
                throw new Exception("Property not found.");

            return null;
        }

        /// <summary>
        /// Implemented explicitly, so callers need an IClearChanges reference. Entries that do not
        /// implement the interface are skipped by the null-conditional call.
        /// </summary>
        void IClearChanges.ClearChanges()
        {
            foreach (PropertyObjBase obj in _properties)
            {
                IClearChanges clr = obj as IClearChanges;
                clr?.ClearChanges();
            }
        }
    }
}
