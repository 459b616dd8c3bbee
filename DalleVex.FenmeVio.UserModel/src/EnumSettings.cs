/*
 * Presents enum state variables as settings whose text is the localized name from
 * ResourceService.GetString. Setting the text maps that name back to a member. GenericEnumSetting
 * works on whatever enum type the variable currently holds. EnumSetting<T> adds a shared, filtered
 * and optionally sorted member list and a pluggable write path for read-only variables.
 * FlaggedEnumReadOnlySetting shows the set flags of a value and never writes. State reads and
 * writes run through InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// An enum setting whose enum type is taken from the runtime type of the current value rather
    /// than from a type parameter.
    /// </summary>
    public class GenericEnumSetting : Setting, IEnumSetting
    {
        public GenericEnumSetting( IGenericEnumKind_ReadWrite sv )
            : base( sv )
        {
            _stateVar = sv;
        }

        public override string Text
        {
            get
            {
                return ResourceService.GetString( Value );
            }
            // Matches localized names case-insensitively under the invariant culture. Text that
            // matches no member throws a BadArgument2 API exception instead of being ignored.
            set
            {
                var enums = Enum.GetValues( Value.GetType() );
                foreach( Enum e in enums )
                {
                    if( string.Compare( ResourceService.GetString( e ), value,
                        StringComparison.InvariantCultureIgnoreCase ) == 0 )
                    {
                        Value = e;
                        return;
                    }
                }

                throw ApiExtensions.MakeException( APError.BadArgument2 );
            }
        }

        /// <summary>
        /// Always queues a change, even when newValue equals the current value.
        /// </summary>
        protected override void AddStatebaseChange( object newValue, IList<StatebaseChange> changes )
        {
            changes.Add( new ScalarChange( _stateVar, newValue ) );
        }

        ObservableCollection<string> _enumValues;
        /// <summary>
        /// One collection instance is reused: it is cleared and refilled on every read, so bound
        /// views see a Clear followed by Adds. Distinct drops aliases that share a value.
        /// </summary>
        public ObservableCollection<string> EnumValues
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    if( _enumValues == null )
                        _enumValues = new ObservableCollection<string>();

                    _enumValues.Clear();

                    var enums = Enum.GetValues( Value.GetType() ).Cast<Enum>().Distinct();
                    foreach( Enum e in enums )
                        _enumValues.Add( ResourceService.GetString( e ) );

                    return _enumValues;
                } );
            }
        }

        public override string[] Values
        {
            // Copies the refreshed collection, so Values is rebuilt on each read as well.
            get { return EnumValues.ToArray(); }
        }

        public Enum Value
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return _stateVar.Value;
                } );
            }
            set
            {
                InvokeServices.DoInvoke( () =>
                {
                    return _stateVar.Value = value;
                } );
            }
        }

        readonly IGenericEnumKind_ReadWrite _stateVar;
    }

    /// <summary>
    /// Displays a flags enum value as the names of its parts. The setting takes no writes.
    /// </summary>
    public class FlaggedEnumReadOnlySetting<T> : Setting, IReadOnlySetting where T : Enum
    {
        public FlaggedEnumReadOnlySetting( IEnumKind_ReadOnly<T> stateVar, Func<T, bool> includeFunc )
            : base( stateVar )
        {
            _stateVar = stateVar;
            _includeFunc = includeFunc;
        }

        public override string Text
        {
            get
            {
                // Splits the value into its flag members that pass _includeFunc and joins their
                // enum names, not localized ones, with spaces.
                List<T> vals = Value.FlagEnumToEnum( _includeFunc );
                return string.Join( " ", vals );
            }
            // Assignments are ignored.
            set
            {
            }
        }

        /// <summary>
        /// Accessor for the backing variable. Always read-only.
        /// </summary>
        public T Value
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return _stateVar.Value;
                } );
            }
        }

        /// <summary>
        /// Adds nothing, so this setting never contributes a state change.
        /// </summary>
        protected override void AddStatebaseChange( object newValue, IList<StatebaseChange> changes )
        {
        }

        public override string[] Values
        {
            get
            {
                // Raw member names, neither localized nor filtered by _includeFunc.
                return Enum.GetNames( typeof( T ) );
            }
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
            // Detaches the handlers from the state variable after base disposal, then drops the
            // reference.
            _stateVar.ValueChanged -= OnValueChanged;
            _stateVar.ActiveChanged -= OnActiveChanged;
            _stateVar = null;
        }

        IEnumKind_ReadOnly<T> _stateVar;
        readonly Func<T, bool> _includeFunc;
    }

    /// <summary>
    /// A typed enum setting whose choices come from one member list shared by all settings of the
    /// same T, filtered per instance.
    /// </summary>
    public class EnumSetting<T> : Setting, IEnumSetting<T>, IEnumSetting
    {
        /// <summary>
        /// Static in a generic class, so there is one list per constructed T. It is filled by the
        /// first instance constructed and reused unchanged by later ones.
        /// </summary>
        protected static readonly List<T> FullEnumList = new();

        public EnumSetting(
            IEnumKind_ReadOnly<T> sv,
            Action<T> setValue,
            Func<T, bool> includeFn = null )
            : base( sv )
        {
            _stateVar = sv;

            // Without a custom setter, writes go through DefaultSetValue, which commits a
            // ScalarChange on the state variable.
            _setValueForReadOnlyVar = setValue ?? new Action<T>( DefaultSetValue );

            _includeFn = includeFn ?? IncludeAllValues;

            // The guard fills the list once per T. Later instances skip the reflection and
            // sorting.
            if( FullEnumList.Count == 0 )
            {
                var fields = _stateVar.EnumType.GetFields();
                foreach( FieldInfo field in fields )
                {
                    // Skips compiler-generated special fields such as the backing value field,
                    // which are not members.
                    if( field.IsSpecialName )
                        continue;

                    T value = (T)Enum.Parse( typeof( T ), field.Name );
                    // Obsolete members are left out of Values, and so is an alias (a later name of
                    // a listed value). The parse happens first, so every non-special field name
                    // must parse as T.
                    if( field.IsObsolete() || FullEnumList.Contains( value ) )
                        continue;

                    FullEnumList.Add( value );
                }

                // The sort function is taken from the first instance's current value. Without one,
                // the list keeps field declaration order.
                var sortFunction = sv.Value.GetSortFunction();
                if( sortFunction is not null )
                    FullEnumList.Sort( sortFunction );
            }
        }

        public EnumSetting(
            IEnumKind_ReadWrite<T> sv,
            Func<T, bool> includeFn = null )
            : this( sv, null, includeFn )
        {
        }

        /// <summary>
        /// default include function.
        /// </summary>
        private static bool IncludeAllValues( T val )
        {
            return true;
        }

        /// <summary>
        /// An equal value produces an empty change list, and that list is still passed to
        /// CommitMultipleChanges.
        /// </summary>
        private void DefaultSetValue( T newValue )
        {
            var changes = new List<StatebaseChange>();

            if( _stateVar.Value.Equals( newValue ) == false )
                changes.Add( new ScalarChange( _stateVar, newValue ) );

            OmManager.Instance.CommitMultipleChanges( changes, false );
        }

        /// <summary>
        /// Unlike AddStatebaseChange, this builds the change whether or not the value differs.
        /// </summary>
        public StatebaseChange MakeValueChange( T newValue )
        {
            return new ScalarChange( _stateVar, newValue );
        }

        public override string Text
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return ResourceService.GetString( _stateVar.Value as Enum );
                } );
            }
            // Needs an exact localized match. There is no break, so SetValue runs for each member
            // whose string matches, and text with no match changes nothing.
            set
            {
                InvokeServices.DoInvoke( () =>
                {
                    TrySetValue( () =>
                    {
                        foreach( T enumValue in Enum.GetValues( _stateVar.EnumType ) )
                            if( ResourceService.GetString( enumValue as Enum ) == value )
                                SetValue( enumValue );
                    } );
                } );
            }
        }

        /// <summary>
        /// OnBeforeValueChanged can veto only a real change. An equal value skips the check and
        /// still reaches the setter.
        /// </summary>
        protected virtual void SetValue( T e )
        {
            if( Value.Equals( e ) == false )
                if( OnBeforeValueChanged() )
                    return;

            _setValueForReadOnlyVar( e );
        }

        /// <summary>
        /// Writes through the base StateVariable, not _stateVar.
        /// </summary>
        protected override void AddStatebaseChange( object newValue, IList<StatebaseChange> changes )
        {
            // do not set if value has not changed
            if( Value.Equals( newValue ) == false )
                changes.Add( new ScalarChange( StateVariable, newValue ) );
        }


        public override string[] Values
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    var vals = new List<string>();
                    foreach( T v in FullEnumList )
                    {
                        // _includeFn is non-null after construction. A null result would compare
                        // unequal to true and exclude the member.
                        if( _includeFn?.Invoke( v ) == true )
                            vals.Add( ResourceService.GetString( v as Enum ) );
                    }

                    return vals.ToArray();
                } );
            }
        }

        public T Value
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return _stateVar.Value;
                } );
            }
            // TrySetValue wraps SetValue, so this path shares the veto and setter logic of the
            // Text setter.
            set
            {
                InvokeServices.DoInvoke( () =>
                {
                    TrySetValue( () =>
                    {
                        SetValue( value );
                    } );

                    return;
                } );
            }
        }

        Enum IEnumSetting.Value
        {
            get { return Value as Enum; }
            // Routes through Text using the member name. The match succeeds only where the
            // localized string equals that name.
            set { Text = value.ToString(); }
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
            // Drops the setter delegate, which may hold a reference back to the caller.
            _setValueForReadOnlyVar = null;
        }

        IEnumKind_ReadOnly<T> _stateVar;
        readonly Func<T, bool> _includeFn;
        Action<T> _setValueForReadOnlyVar;
    }
}
