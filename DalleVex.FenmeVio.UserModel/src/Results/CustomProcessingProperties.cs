/*
 * Wraps a set of named custom-processing properties in Setting objects and gives typed get and set
 * access to them by name. The constructor turns each property's state variable into the matching
 * setting class and stores it in _settings, with the property's active type in _activeType. Each
 * accessor looks the name up with TryGetValue, casts the setting to the interface it expects and
 * throws NoSettingFound when the name or kind does not match. Work runs inside
 * InvokeServices.DoInvoke. Dispose disposes and clears the settings but leaves _activeType filled,
 * so GetInvisibleWhenInactive still answers afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.CustomProcessing;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class CustomProcessingProperties: MarshalByRefObject, ICustomProcessingProperties, IDisposable
    {
        /// <summary>
        /// Starts null; the first read of Empty creates the instance and every later read returns
        /// that same object.
        /// </summary>
        private static ICustomProcessingProperties _empty = null;

        /// <summary>
        /// Shared placeholder for results with no settings; it is created lazily on first use.
        /// </summary>
        public static ICustomProcessingProperties Empty
        {
            get { return _empty ?? (_empty = new EmptyCustomProperties()); }
        }

        /// <summary>
        /// Placeholder that holds no properties: reads return NaN, 0, false or empty, and writes
        /// are ignored instead of throwing.
        /// </summary>
        private class EmptyCustomProperties : MarshalByRefObject, ICustomProcessingProperties
        {
            /// <summary>
            /// One shared zero-length array serves every empty string list, so no call allocates a
            /// new one.
            /// </summary>
            private static readonly string[] EmptyStringArray = new string[0];
            /// <summary>
            /// A private enum with one member lets GetEnum return a real, non-null Enum value when
            /// there is no property to read.
            /// </summary>
            private enum NoValues
            {
                None
            }
            public double GetDouble(string name)
            {
                // NaN marks the absence of a value, so callers cannot mistake it for a real
                // setting such as zero.
                return double.NaN;
            }

            public void SetDouble(string name, double val)
            {
            }

            public int GetInt(string name)
            {
                return 0;
            }

            public void SetInt(string name, int val)
            {
            }

            public bool GetBool(string name)
            {
                return false;
            }

            public void SetBool(string name, bool val)
            {
            }

            public string GetString(string name)
            {
                return string.Empty;
            }

            public string[] GetStringValues(string name)
            {
                return EmptyStringArray;
            }

            public void SetString(string name, string val)
            {
            }

            [Obsolete]
            public Enum GetEnum(string name)
            {
                return NoValues.None;
            }

            [Obsolete]
            public void SetEnum(string name, Enum val)
            {
            }

            public string[] PropertyNames
            {
                get { return EmptyStringArray; }
            }

            public bool GetBoolArrayValue(string name, int index)
            {
                return false;
            }

            public void SetBoolArrayValue(string name, int index, bool val)
            {
            }

            public string GetPropertyType(string name)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Holds one entry per property name whose state variable matched a known kind; names that
        /// matched nothing have no entry here.
        /// </summary>
        private readonly Dictionary<string, Setting> _settings = new Dictionary<string, Setting>();
        /// <summary>
        /// Holds one entry per name passed to the constructor, including names that got no setting.
        /// </summary>
        private readonly Dictionary<string, TelviRixPropertyActiveType> _activeType = new Dictionary<string, TelviRixPropertyActiveType>();

        /// <summary>
        /// Builds one setting per property name according to the kind of its state variable; a name
        /// matching none of the kinds gets no setting but still records its active type.
        /// </summary>
        internal CustomProcessingProperties(ISignalPathSetupStateVars setup, IEnumerable<string> propertyNames, Func<string, IScalarKind> getProperty, Func<string, TelviRixPropertyActiveType> getPropertyActive,
            ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            // A name repeated in propertyNames reaches _settings.Add a second time, and
            // Dictionary.Add throws ArgumentException on the duplicate key.
            foreach (var name in propertyNames)
            {
                // Every kind below is tested in turn and not as else-if, so a variable
                // implementing two of the tested interfaces would add the same name twice and
                // throw on the second Add.
                IScalarKind v = getProperty(name);
                // The as-cast gives null when the variable is not of this kind, and the setting is
                // then skipped.
                IDoubleKind_ReadWrite d = v as IDoubleKind_ReadWrite;
                if (d != null)
                    _settings.Add(name, new DoubleSetting(d, unitRefs, (string) null));
                IIntKind_ReadWrite i = v as IIntKind_ReadWrite;
                if (i != null)
                {
                    // Integer fields tagged as channel selectors become channel settings bound to
                    // the current channel counts instead of plain integers.
                    switch (i.FieldType)
                    {
                        case TelviRixCustomProcessingLibrary.PropertyTypeInputChannel:
                            // The input channel range follows the trace count of input 0 only, as
                            // BoolArraySetting does for its input selectors.
                            _settings.Add(name, new InputChannelSetting(i, setup.GetNumTracesVar(0)));
                            break;
                        case TelviRixCustomProcessingLibrary.PropertyTypeOutputChannel:
                            _settings.Add(name, new OutputChannelSetting(i, setup.NumOutputChannels, false, true));
                            break;
                        default:
                            // A range check is applied when either bound is set; the missing bound
                            // stays open.
                            if (i.Min.HasValue || i.Max.HasValue)
                                _settings.Add(name, new MinMaxIntSetting(i, i.Min, i.Max));
                            else
                                _settings.Add(name, new IntSetting(i));
                            break;
                    }
                }
                // Boolean, string and enum kinds map one to one onto their setting classes, with
                // no extra checks.
                IBoolKind_ReadWrite b = v as IBoolKind_ReadWrite;
                if (b != null)
                    _settings.Add(name, new BoolSetting(b));
                IStringKind_ReadWrite s = v as IStringKind_ReadWrite;
                if (s != null)
                    _settings.Add(name, new StringSetting(s));
                IGenericEnumKind_ReadWrite ev = v as IGenericEnumKind_ReadWrite;
                if (ev != null)
                    _settings.Add(name, new GenericEnumSetting(ev));

                // The bool-array setting also gets the property name and the setup, because its
                // displayed length depends on the current channel counts.
                if (v is ICustomKind_ReadWrite<CustomProcessingBoolArray> cba)
                    _settings.Add(name, new BoolArraySetting(cba, name, setup));
                if (v is IProjectItemScalarKind bh)
                    _settings.Add(name, new BlobHandleSetting(bh));

                // Indexer assignment, so a repeated name overwrites instead of throwing.
                _activeType[name] = getPropertyActive(name);
            }
        }

        /// <summary>
        /// Returns the setting's display text. For a bool array this is the range string built over
        /// the channel Count.
        /// </summary>
        private string GetPropertyText(string propertyName)
        {
            Setting setting;
            // Only SerializeReportSettings calls this, with names taken from _settings itself, so
            // the throw is not reached from there.
            if (_settings.TryGetValue(propertyName, out setting))
                return setting.Text;
            // Unknown names throw, so every name passed in must have a setting.
            throw ApiExtensions.MakeException(APError.NoSettingFound);
        }

        /// <summary>
        /// After Dispose, PropertyNames is empty and the section receives no settings.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            // Each property name is used as both the setting's key and its caption in the report.
            foreach (var setting in PropertyNames)
                section.AddSetting(setting, setting, GetPropertyText(setting));
        }

        /// <summary>
        /// Only InvisibleWhenInactive gives true; every other active type gives false.
        /// </summary>
        public bool GetInvisibleWhenInactive(string propertyName)
        {
            // Throws KeyNotFoundException for a name that was never passed to the constructor.
            return _activeType[propertyName] == TelviRixPropertyActiveType.InvisibleWhenInactive;
        }

        #region ICustomProcessingProperties implementation

        public double GetDouble(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    return ((IDoubleSetting)setting).Value;
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public void SetDouble(string name, double val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    ((IDoubleSetting)setting).Value = val;
                else
                    throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public int GetInt(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    return ((IIntSetting)setting).Value;
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public void SetInt(string name, int val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    ((IIntSetting)setting).Value = val;
                else
                    throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public bool GetBool(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    return ((IBoolSetting)setting).Value;
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }
                
        public void SetBool(string name, bool val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                    ((IBoolSetting)setting).Value = val;
                else
                    throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        /// <summary>
        /// An enum setting returns its member name, for example "High" for a member High; a string
        /// setting returns its value.
        /// </summary>
        public string GetString(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                {
                    var enumSet = setting as IEnumSetting;
                    if (enumSet != null)
                        return enumSet.Value.ToString();
                    var stringSet = setting as IStringSetting;
                    if (stringSet != null)
                        return stringSet.Value;
                }
                // Reached both for an unknown name and for a known setting that is neither enum
                // nor string.
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }
                
        public void SetString(string name, string val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                {
                    var enumSet = setting as IEnumSetting;
                    if (enumSet != null)
                    {
                        // The member is matched by name ignoring case; an unknown name gives
                        // SettingNotAllowed rather than NoSettingFound.
                        foreach (var enumVal in Enum.GetValues(enumSet.Value.GetType()))
                        {
                            // The invariant culture ignoring case means "high", "HIGH" and "High"
                            // all select a member named High.
                            if (string.Compare(enumVal.ToString(), val, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                enumSet.Value = (Enum) enumVal;
                                return;
                            }
                        }
                        throw ApiExtensions.MakeException(APError.SettingNotAllowed);
                    }
                    var stringSet = setting as IStringSetting;
                    if (stringSet != null)
                    {
                        // String settings take the value as given, with no check against their
                        // list of choices.
                        stringSet.Value = val;
                        return;
                    }
                }
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        [Obsolete]
        public Enum GetEnum(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                // Names whose setting is not an enum setting report NoSettingFound, so no cast
                // exception can arise here.
                if (_settings.TryGetValue(name, out setting) && setting is IEnumSetting enumSet)
                    return enumSet.Value;
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        [Obsolete]
        public void SetEnum(string name, Enum val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting) && setting is IEnumSetting enumSet)
                {
                    // The enum value is passed through unchecked; whether its type must match the
                    // setting's enum type depends on the setting itself.
                    enumSet.Value = val;
                    return;
                }
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        /// <summary>
        /// Returns the allowed choices: enum member names for enum settings, or the string
        /// setting's own Values list.
        /// </summary>
        public string[] GetStringValues(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                {
                    var enumSet = setting as IEnumSetting;
                    if (enumSet != null)
                    {
                        var values = new List<string>();
                        // For enum settings the choices are every member name of the enum type, in
                        // declared order.
                        foreach (Enum enumVal in Enum.GetValues(enumSet.Value.GetType()))
                            values.Add(enumVal.ToString());
                        // For an enum with members Low, Mid and High, this returns { "Low", "Mid",
                        // "High" }.
                        return values.ToArray();
                    }
                    var stringSet = setting as IStringSetting;
                    if (stringSet != null)
                        return stringSet.Values;
                }
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public bool GetBoolArrayValue(string name, int index)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                {
                    var boolArraySetting = setting as BoolArraySetting;
                    if (boolArraySetting != null)
                    {
                        // The index is checked against the array currently stored, which can be
                        // shorter than the displayed channel Count.
                        UserModelUtils.CheckRange(index, boolArraySetting.BoolValues.Length);
                        // Only an index inside the stored array returns a value. If CheckRange
                        // lets an index at or past the stored length through, the code falls
                        // through to NoSettingFound. For example, with 4 stored values, index 4
                        // reaches that throw.
                        if (index < boolArraySetting.BoolValues.Length)
                            return boolArraySetting.BoolValues[index];
                    }
                }
                // Also thrown when the named setting exists but is not a bool array.
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        public void SetBoolArrayValue(string name, int index, bool val)
        {
            InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (_settings.TryGetValue(name, out setting))
                {
                    var boolArraySetting = setting as BoolArraySetting;
                    if (boolArraySetting != null)
                    {
                        // The stored array length bounds the index even though a channel selector
                        // displays Count entries.
                        UserModelUtils.CheckRange(index, boolArraySetting.BoolValues.Length);
                        // SetValue replaces the stored array with an updated copy, so the state
                        // variable records the change.
                        boolArraySetting.SetValue(index, val);
                        return;
                    }
                }
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        /// <summary>
        /// Only names that got a setting appear, so a name whose variable matched no kind is
        /// missing here even though it has an active type.
        /// </summary>
        public string[] PropertyNames
        {
            // The order of names is the dictionary's enumeration order.
            get { return InvokeServices.DoInvoke(() => _settings.Keys.ToArray()); }
        }

        /// <summary>
        /// Reports a fixed type name string for each setting kind that has typed access in this
        /// class.
        /// </summary>
        public string GetPropertyType(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                Setting setting;
                if (!_settings.TryGetValue(name, out setting))
                    throw ApiExtensions.MakeException(APError.NoSettingFound);
                // String is tested first, so a setting implementing several interfaces reports the
                // first one that matches.
                if (setting is IStringSetting)
                    return "String";
                // Double, integer, boolean and enum settings follow in fixed order; that order
                // only matters for a setting that implements more than one of these interfaces.
                if (setting is IDoubleSetting)
                    return "Double";
                if (setting is IIntSetting)
                    return "Integer";
                if (setting is IBoolSetting)
                    return "Boolean";
                if (setting is IEnumSetting)
                    return "Enum";
                // Tested by concrete class, because bool arrays have no accessor interface in this
                // class.
                if (setting is BoolArraySetting)
                    return "BooleanArray";
                // Settings of other types, such as stored items, are reported as not found.
                throw ApiExtensions.MakeException(APError.NoSettingFound);
            });
        }

        /// <summary>
        /// Returns the stored setting object itself, so changes made through it act on the same
        /// state as the typed accessors.
        /// </summary>
        public ISetting GetSetting(string propertyName)
        {
            // Unlike the other lookups, an unknown name throws KeyNotFoundException here.
            return _settings[propertyName];
        }

        #endregion

        /// <summary>
        /// Calling Dispose a second time finds the dictionary empty and does nothing.
        /// </summary>
        public void Dispose()
        {
            // Settings are disposed so they release their handlers, then cleared so later lookups
            // report no setting.
            foreach (var setting in _settings.Values)
                setting.Dispose();
            // Clearing the dictionary makes disposed settings unreachable, so later lookups throw
            // NoSettingFound and never touch a disposed setting.
            _settings.Clear();
        }
    }
}
