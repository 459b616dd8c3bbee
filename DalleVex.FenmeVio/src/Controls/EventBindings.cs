/*
 * Keeps WinForms controls and tool strip items enabled or visible in step with application state:
 * a setting's active flag, a scalar or bool variable, or a delegate binding. Callers use the
 * static Set overloads, which wrap the target in a BindableObject. Set then finds or creates one
 * EventBinding per source and binding type in the single BindingsList, and hooks the target's
 * Disposed event on its first binding. Each binding subscribes to its source's change event and,
 * when it fires, writes the value, inverted if asked, to every attached target. When a target is
 * disposed, Clear detaches it from its bindings and disposes each binding it leaves with no
 * targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// All state lives in the static bindingsList, so bindings outlive any one form. Each target
    /// stays referenced from here until Clear runs for it, normally through its Disposed event.
    /// </summary>
    static class EventBindings
    {
        /// <summary>
        /// WhenFalse inverts the value; it combines with Enabled or Visible, such as WhenFalse |
        /// Enabled.
        /// </summary>
        [Flags]
        public enum Type
        {
            WhenFalse = 1, // This item binds when (condition==false)
            /// <summary>
            /// Enabled and Gui both drive the Enabled property in UpdateControl. They differ only
            /// in how Set routes them, since only a value exactly equal to Enabled is rewritten to
            /// an ActiveRuleBinding.
            /// </summary>
            Enabled = 2,
            /// <summary>
            /// Visible is applied only when neither Enabled nor Gui is in the same value; for
            /// example, Visible | Gui is 12 and drives Enabled, not Visible.
            /// </summary>
            Visible = 4,
            Gui = 8, // Enabled while the setting itself is active (its own state, not a bool setting's value)
        };

        /// <summary>
        /// One source shared by many controls; each source change pushes its value to every
        /// attached control.
        /// </summary>
        private abstract class EventBinding : IDisposable
        {
            /// <summary>
            /// Fixed at construction. It is also half of the dictionary key in BindingsList, so one
            /// source bound with two different types gets two separate bindings.
            /// </summary>
            public readonly Type BindingType;

            public abstract Object Source { get; }

            public abstract Boolean Value { get; }

            protected abstract void Dispose(Boolean disposing);

            /// <summary>
            /// The attached targets. BindableObject compares by the wrapped Control or
            /// ToolStripItem, so a fresh wrapper made by implicit conversion still matches the
            /// wrapper stored earlier.
            /// </summary>
            private readonly HashSet<BindableObject> _controls = new HashSet<BindableObject>();

            protected EventBinding(Type type)
            {
                BindingType = type;
            }

            /// <summary>
            /// Called from each subclass's source event handler; it reads Value once per target and
            /// pushes it to every attached target.
            /// </summary>
            protected void OnChanged()
            {
                foreach (var c in _controls)
                {
                    UpdateControl(c);
                }
            }

            /// <summary>
            /// Worked case: type WhenFalse | Enabled is 3; with Value false, v becomes true and the
            /// target is enabled. A type with none of Enabled, Gui or Visible set, such as
            /// WhenFalse alone, leaves the target untouched.
            /// </summary>
            public void UpdateControl(BindableObject c)
            {
                // This guard keeps ForceUpdates, which asks every binding, from changing targets
                // this binding does not hold.
                if (!Contains(c))
                {
                    return;
                }

                // Example: with WhenFalse | Visible and Value true, the control is hidden.
                var v = ((BindingType & Type.WhenFalse) == Type.WhenFalse) ? !Value : Value;

                // Enabled wins: if both Enabled and Visible are set, only Enabled is applied.
                if ((BindingType & (Type.Enabled | Type.Gui)) != 0)
                {
                    c.Enabled = v;
                }
                else if ((BindingType & Type.Visible) == Type.Visible)
                {
                    c.Visible = v;                    
                }
            }

            /// <summary>
            /// Applies the current value at once, so a new control does not wait for the next
            /// change event.
            /// </summary>
            public void AddControl(BindableObject c)
            {
                // The HashSet would ignore a duplicate anyway. Either way, a second AddControl of
                // the same target keeps one entry but still refreshes it.
                if (!Contains(c))
                {
                    _controls.Add(c);
                }
                
                UpdateControl(c);
            }

            public Boolean RemoveControl(BindableObject c)
            {
                // Returns true only if the target was attached; BindingsList relies on this to
                // decide whether an emptied binding should be disposed.
                return _controls.Remove(c);
            }

            public Boolean Contains(BindableObject c)
            {
                return _controls.Contains(c);
            }

            public void CheckIfAllBindingsCleared(Control parentControl, StringBuilder logbindings)
            {
            }

            /// <summary>
            /// Read by BindingsList right after a removal; zero means no target needs this
            /// binding's subscription any more.
            /// </summary>
            public int ControlCount
            {
                get { return _controls.Count; }
            }

            /// <summary>
            /// Always passes true. Each subclass unsubscribes from its source in Dispose(Boolean),
            /// so the source's delegate no longer keeps this binding and its targets reachable.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
            }
        }

        /// <summary>
        /// Uses the default active rule; Set routes Enabled through ActiveRuleBinding with the
        /// Normal rule instead.
        /// </summary>
        private class ScalarKindBinding : EventBinding
        {
            private IScalarKind stateVar;
            public ScalarKindBinding(IScalarKind var, Type type)
                : base(type)
            {
                this.stateVar = var;
                // Subscribing in the constructor means the binding reacts from creation;
                // BindingsList disposes it when its last target leaves, which undoes this
                // subscription.
                this.stateVar.ActiveChanged += stateVar_ActiveChanged;
            }

            public override object Source
            {
                get { return stateVar; }
            }

            public override Boolean Value
            {
                get { return stateVar.IsActive(default(ActiveRuleType)); }
            }

            private void stateVar_ActiveChanged(object sender, EventArgs e)
            {
                base.OnChanged();
            }

            /// <summary>
            /// Nulling the reference makes a second Dispose do nothing.
            /// </summary>
            protected override void Dispose(Boolean disposing)
            {
                if (this.stateVar != null)
                {
                    this.stateVar.ActiveChanged -= stateVar_ActiveChanged;
                    this.stateVar = null;
                }
            }
        }

        /// <summary>
        /// Follows a bool variable's own value through ValueChanged, unlike ScalarKindBinding,
        /// which follows the active state.
        /// </summary>
        private class BoolKindBinding : EventBinding
        {
            private IBoolKind_ReadOnly stateVar;

            public BoolKindBinding(IBoolKind_ReadOnly var, Type type)
                : base( type)
            {
                this.stateVar = var;
                this.stateVar.ValueChanged += stateVar_ValueChanged;
            }

            void stateVar_ValueChanged(object sender, EventArgs e)
            {
                base.OnChanged();
            }

            public override Object Source
            {
                get { return stateVar; }
            }

            public override Boolean Value
            {
                get { return this.stateVar.Value; }
            }

            protected override void Dispose(Boolean disposing)
            {
                if (this.stateVar != null)
                {
                    this.stateVar.ValueChanged -= stateVar_ValueChanged;
                    this.stateVar = null;
                }
            }
        }

        /// <summary>
        /// Follows ISetting.Active through ActiveChanged. Set uses it for Gui, Visible and every
        /// type other than a plain Enabled, which is rewritten before reaching here.
        /// </summary>
        private class SettingBinding : EventBinding
        {
            private ISetting setting;
            public SettingBinding(ISetting s, Type type) : base(type)
            {
                this.setting = s;
                setting.ActiveChanged += setting_ActiveChanged;
            }

            void setting_ActiveChanged(object sender, EventArgs e)
            {
                base.OnChanged();
            }

            public override object Source
            {
                get { return setting; }
            }

            public override bool Value
            {
                get { return this.setting.Active; }
            }

            protected override void Dispose(bool disposing)
            {
                if ( setting != null) {
                    setting.ActiveChanged -= setting_ActiveChanged;
                    setting = null;
                }
            }
        }

        private class DelegateBinding : EventBinding
        {
            private IDelegateBinding _binding;

            public DelegateBinding(IDelegateBinding binding, Type type)
                : base(type)
            {
                _binding = binding;
                // Subscription goes through the interface's Subscribe method rather than a C#
                // event; Dispose hands the same handler method to Unsubscribe.
                _binding.Subscribe( BindingOnActiveChanged );
            }

            private void BindingOnActiveChanged(object sender, EventArgs eventArgs)
            {
                base.OnChanged();
            }

            public override object Source
            {
                get { return _binding; }
            }

            public override bool Value
            {
                get { return _binding.Active; }
            }

            /// <summary>
            /// No null check, so a second Dispose would throw.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                _binding.Unsubscribe( BindingOnActiveChanged );
                _binding = null;
            }
        }

        /// <summary>
        /// Dictionary keys: one binding per source and binding type, so controls with the same pair
        /// share a single subscription.
        /// </summary>
        private abstract class BindingInfoBase
        {
            public Type BindingType { get; }

            protected BindingInfoBase(Type bindingType)
            {
                BindingType = bindingType;
            }
        }

        private class SettingBindingInfo : BindingInfoBase
        {
            public ISetting Setting { get; }

            public SettingBindingInfo(ISetting setting, Type bindingType) : base(bindingType)
            {
                Setting = setting;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as SettingBindingInfo);
            }

            private bool Equals(SettingBindingInfo other)
            {
                // Settings are compared with object.Equals, so two keys match when they hold equal
                // settings and the same flag combination, including the WhenFalse bit.
                return Equals(Setting, other.Setting) && BindingType == other.BindingType;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // 397 spreads the source hash before the type is mixed in; a null source
                    // hashes as 0.
                    return ((Setting != null ? Setting.GetHashCode() : 0) * 397) ^ (int) BindingType;
                }
            }
        }

        private class ScalarBindingInfo : BindingInfoBase
        {
            public IScalarKind Scalar { get; }

            public ScalarBindingInfo(IScalarKind scalar, Type bindingType) : base(bindingType)
            {
                Scalar = scalar;
            }

            public override bool Equals(object obj)
            {
                return Equals( obj as ScalarBindingInfo );
            }

            private bool Equals(ScalarBindingInfo other)
            {
                return Equals(Scalar, other.Scalar) && BindingType == other.BindingType;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Same mixing as SettingBindingInfo. For example, a scalar hash of 2 with type
                    // Visible gives 2 * 397 = 794, and 794 XOR 4 = 798.
                    return ((Scalar != null ? Scalar.GetHashCode() : 0) * 397) ^ (int) BindingType;
                }
            }
        }

        private class DelegateBindingInfo : BindingInfoBase
        {
            public IDelegateBinding Delegate { get; }

            public DelegateBindingInfo( IDelegateBinding delegateBinding, Type bindingType) : base(bindingType)
            {
                Delegate = delegateBinding;
            }

            public override bool Equals(object obj)
            {
                return Equals( obj as DelegateBindingInfo);
            }

            private bool Equals(DelegateBindingInfo other)
            {
                return Equals(Delegate, other.Delegate) && BindingType == other.BindingType;
            }

            /// <summary>
            /// Equal keys give equal hashes because both parts come from the fields compared in
            /// Equals.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    return ((Delegate != null ? Delegate.GetHashCode() : 0) * 397) ^ (int) BindingType;
                }
            }
        }

        /// <summary>
        /// Holds every live binding; a binding lives while at least one control is attached.
        /// </summary>
        private class BindingsList : IDisposable
        {
            /// <summary>
            /// One dictionary per kind of source, each keyed by source and type, so each Add method
            /// searches only its own kind.
            /// </summary>
            private readonly Dictionary<SettingBindingInfo, EventBinding> _settingBindings
                = new Dictionary<SettingBindingInfo, EventBinding>();

            private readonly Dictionary<ScalarBindingInfo, EventBinding> _scalarBindings
                = new Dictionary<ScalarBindingInfo, EventBinding>();

            private readonly Dictionary<DelegateBindingInfo, EventBinding> _delegateBindings
                = new Dictionary<DelegateBindingInfo, EventBinding>();

            public void AddSetting(ISetting setting, BindableObject control, Type type)
            {
                var info = new SettingBindingInfo(setting, type);
                // Reuse path: another control bound to the same setting and type joins the
                // existing binding and gets its current value at once, with no new subscription.
                if (_settingBindings.TryGetValue(info, out var b))
                {
                    b.AddControl(control);
                    return;
                }

                // Create path: the binding subscribes in its constructor and receives its first
                // target before it is stored.
                var binding = new SettingBinding(setting, type);
                binding.AddControl(control);
                _settingBindings.Add(info, binding);
            }

            public void AddScalar(IScalarKind stateVar, BindableObject control, Type type)
            {
                var info = new ScalarBindingInfo(stateVar, type);
                if (_scalarBindings.TryGetValue(info, out var b))
                {
                    b.AddControl(control);
                    return;
                }

                var binding = new ScalarKindBinding(stateVar, type);
                binding.AddControl(control);

                _scalarBindings.Add(info, binding);
            }

            public void AddBool(IBoolKind_ReadOnly stateVar, BindableObject control, Type type)
            {
                // Bool variables share the scalar dictionary, so a variable bound once as bool
                // cannot get a second binding of another class.
                var info = new ScalarBindingInfo(stateVar, type);
                if (_scalarBindings.TryGetValue( info, out var b)) {
                    b.AddControl(control);
                    return;
                }

                // A bool variable gets a BoolKindBinding, which follows its value rather than its
                // active state.
                var binding = new BoolKindBinding(stateVar, type);
                binding.AddControl(control);

                _scalarBindings.Add(info, binding);
            }

            public void AddDelegate(IDelegateBinding delBinding, BindableObject control, Type type)
            {
                var info = new DelegateBindingInfo( delBinding, type);
                if (_delegateBindings.TryGetValue(info , out var b))
                {
                    b.AddControl(control);
                    return;
                }

                var binding = new DelegateBinding(delBinding, type);
                binding.AddControl(control);

                _delegateBindings.Add(info, binding);
            }

            private void RemoveControl<TBindingType>(Dictionary<TBindingType, EventBinding> bindings,
                BindableObject c) where TBindingType : BindingInfoBase
            {
                // Keys are copied because entries are removed while iterating.
                foreach (var key in bindings.Keys.ToArray())
                {
                    var binding = bindings[key];
                    //Remove the control and if there are no controls remove the binding too.
                    if (binding.RemoveControl(c) && binding.ControlCount == 0)
                    {
                        // Dispose comes first so the source drops its subscription; once it is out
                        // of the dictionary, nothing here references the binding.
                        binding.Dispose();
                        bindings.Remove(key);
                    }
                }
            }

            /// <summary>
            /// A target can sit in bindings of all three kinds, so every dictionary is searched; a
            /// target that was never attached causes no change.
            /// </summary>
            public void RemoveControl(BindableObject c)
            {
                RemoveControl(_settingBindings, c);
                RemoveControl(_scalarBindings, c);
                RemoveControl(_delegateBindings, c);
            }

            private Boolean ContainsControl<TBindingType>(Dictionary<TBindingType, EventBinding> bindings,
                BindableObject c)
                where TBindingType : BindingInfoBase
            {
                foreach ( var d in bindings) {
                    var binding = d.Value;
                    if( binding.Contains( c )) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// A linear scan over every binding. Set calls it before each add to decide whether the
            /// target's Disposed hook is already in place.
            /// </summary>
            public Boolean ContainsControl( BindableObject c )
            {
                 return ContainsControl( _settingBindings, c) 
                     || ContainsControl( _scalarBindings, c) 
                     || ContainsControl( _delegateBindings, c);
            }

            private void ForceListUpdates<TBindingType>(Dictionary<TBindingType, EventBinding> bindings,
                BindableObject c)
                where TBindingType : BindingInfoBase
            {
                foreach ( var d in bindings) {
                    var binding = d.Value;
                    binding.UpdateControl( c );
                }
            }

            /// <summary>
            /// Asks every binding to refresh c, and UpdateControl skips the bindings that do not
            /// hold it. Settings come first, then scalars and bools, then delegates; when two
            /// bindings drive the same property, the later one wins.
            /// </summary>
            public void ForceUpdates(BindableObject c)
            {
                ForceListUpdates( _settingBindings, c);
                ForceListUpdates( _scalarBindings, c);
                ForceListUpdates( _delegateBindings, c);
            }

            /// <summary>
            /// Disposes every binding so each source drops its subscription, then empties the
            /// dictionaries. Targets keep their Disposed hook, so a later Clear finds nothing to
            /// remove and only unhooks.
            /// </summary>
            public void Dispose()
            {
                foreach ( var d in _settingBindings.Values) {
                    d.Dispose();
                }
                _settingBindings.Clear();

                foreach ( var d in _scalarBindings.Values) {
                    d.Dispose();
                }
                _scalarBindings.Clear();

                foreach ( var d in _delegateBindings.Values) {
                    d.Dispose();
                }
                _delegateBindings.Clear();
            }

            private void CheckIfBindingsListCleared<TBindingType>(Dictionary<TBindingType, EventBinding> bindings,
                Control control, StringBuilder messages)
                where TBindingType : BindingInfoBase
            {
                foreach ( var d in bindings) {
                    var binding = d.Value;
                    binding.CheckIfAllBindingsCleared( control, messages );
                }
            }

            public void CheckIfAllBindingsListsCleared( Control control )
            {
            }
        }

        /// <summary>
        /// Represents either a WinForms.Control or a WinForms.ToolStripItem.  
        /// </summary>
        public class BindableObject
        {
            private readonly Control control;
            private readonly ToolStripItem toolStripItem;

            /// <summary>
            /// Two wrappers are equal when they hold the same Control and the same ToolStripItem.
            /// At most one of the two is non-null, since each constructor sets only one field.
            /// </summary>
            protected bool Equals(BindableObject other)
            {
                return Equals(control, other.control) && Equals(toolStripItem, other.toolStripItem);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Matches Equals: for a ToolStripItem wrapper the control part is 0, so the
                    // hash is the item's hash XOR 0.
                    return ((control != null ? control.GetHashCode() : 0) * 397) ^ (toolStripItem != null ? toolStripItem.GetHashCode() : 0);
                }
            }

            private BindableObject(Control c)
            {
                this.control = c;
            }

            private BindableObject(ToolStripItem i)
            {
                this.toolStripItem = i;
            }

            /// <summary>
            /// Lets callers pass a Control or ToolStripItem straight to Set, Clear and ForceUpdate.
            /// Each conversion makes a new wrapper, which is why equality is by the wrapped object.
            /// </summary>
            public static implicit operator BindableObject(Control c)
            {
                return new BindableObject(c);
            }

            public static implicit operator BindableObject(ToolStripItem c)
            {
                return new BindableObject(c);
            }

            public bool Enabled
            {
                get
                {
                    if (control != null)
                    {
                        return control.Enabled;
                    }

                    if (toolStripItem != null)
                    {
                        return toolStripItem.Enabled;
                    }
                    // A wrapper holding neither kind of object reports false and ignores writes.
                    return false;
                }
                set
                {
                    if (control != null)
                    {
                        control.Enabled = value;
                    }
                    else if (toolStripItem != null)
                    {
                        toolStripItem.Enabled = value;
                    }
                }
            }
            /// <summary>
            /// Reports the wrapped object's own Visible property; for a WinForms control this reads
            /// false while any parent is hidden, even right after it was set to true.
            /// </summary>
            public bool Visible
            {
                get
                {
                    if (control != null)
                    {
                        return control.Visible;
                    }

                    if (toolStripItem != null)
                    {
                        return toolStripItem.Visible;
                    }
                    return false;
                }
                set
                {
                    if (control != null)
                    {
                        control.Visible = value;
                    }
                    else if (toolStripItem != null)
                    {
                        toolStripItem.Visible = value;
                    }
                }
            }

            /// <summary>
            /// Finds the parent that is the highest in the chain
            /// </summary>
            public Control FindTopParentControl()
            {
                if ( control != null ) {
                    return DalleVex.Common.Controls.Utility.FindTopParent(control);
                }

                if( toolStripItem != null ) {
                    // A tool strip item without a current parent passes null on.
                    return DalleVex.Common.Controls.Utility.FindTopParent(toolStripItem.GetCurrentParent());
                }

                return null;
            }

            public string Name
            {
                get
                {
                    if (control != null)
                    {
                        return control.Name;
                    }
                    else if (toolStripItem != null)
                    {
                        return toolStripItem.Name;
                    }

                    // A wrapper holding neither object has an empty name rather than null.
                    return String.Empty;
                }
            }

            /// <summary>
            /// Forwards handlers to the wrapped object, so adding through one wrapper and removing
            /// through another equal wrapper reach the same event. With neither object, the handler
            /// is dropped.
            /// </summary>
            public event EventHandler Disposed
            {
                add
                {
                    if (control != null)
                    {
                        control.Disposed += value;
                    }
                    else if (toolStripItem != null)
                    {
                        toolStripItem.Disposed += value;
                    }
                }
                remove
                {
                    if (control != null)
                    {
                        control.Disposed -= value;
                    }
                    else if (toolStripItem != null)
                    {
                        toolStripItem.Disposed -= value;
                    }
                }
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Because of this exact-type check, an instance of a subclass never equals a plain
                // BindableObject.
                if (obj.GetType() != this.GetType()) return false;
                return Equals((BindableObject) obj);
            }
        }

        /// <summary>
        /// A single process-wide list; all bindings are static and are released only through Clear.
        /// </summary>
        static EventBindings()
        {
            bindingsList = new BindingsList();
        }

        /// <summary>
        /// A null setting makes the call do nothing. Example: WhenFalse | Enabled (3) is not equal
        /// to Enabled, so it binds the setting's Active flag directly and inverted, skipping the
        /// rule binding.
        /// </summary>
        public static void Set(BindableObject control, ISetting setting, Type type)
        {
            if (setting != null)
            {
                // Plain Enabled goes through ActiveRuleBinding so a bool setting also needs its
                // value true; other types bind the setting directly.
                if (type == Type.Enabled)
                {
                    Set(control, new ActiveRuleBinding(setting, ActiveRuleType.Normal), type);
                    return;
                }

                // Subscribe to Disposed only on the first binding of a control, so Clear runs once
                // per disposal.
                if (!bindingsList.ContainsControl(control))
                {
                    control.Disposed += control_Disposed;
                }
                 bindingsList.AddSetting(setting, control, type);
            }
        }

        /// <summary>
        /// Does nothing for a null variable. Otherwise it follows the same Enabled rewrite and
        /// Disposed hooking as the setting overload.
        /// </summary>
        public static void Set(BindableObject control, IScalarKind sv, Type type)
        {
            if (sv != null)
            {
                if (type == Type.Enabled)
                {
                    Set(control, new ActiveRuleBinding(sv, ActiveRuleType.Normal), type);
                    return;
                }

                if (!bindingsList.ContainsControl(control))
                {
                    control.Disposed += control_Disposed;
                }

                // Variables that also implement IBoolKind_ReadOnly bind to their value; all others
                // bind to their active state.
                if( sv is IBoolKind_ReadOnly bv ) {
                    bindingsList.AddBool( bv, control, type );
                } else { 
                    bindingsList.AddScalar(sv, control, type);
                }
            }
        }

        /// <summary>
        /// Unlike the other overloads, a null binding is not filtered out here.
        /// </summary>
        public static void Set(BindableObject control, IDelegateBinding binding, Type type)
        {
            if (!bindingsList.ContainsControl(control))
            {
                control.Disposed += control_Disposed;
            }

            bindingsList.AddDelegate( binding, control, type );
        }

        /// <summary>
        /// One handler is shared by every bound target; the sender is the disposed object itself,
        /// which converts back into a wrapper for Clear.
        /// </summary>
        private static void control_Disposed(object sender, EventArgs e)
        {
            // We need to call clear when visual elements are disposed.
            if( sender is Control c ) {
                Clear( c );
            }
            else if( sender is ToolStripItem item ) {
                Clear( item );
            }
        }

        /// <summary>
        /// Detaches the control from all bindings and drops the Disposed hook; disposing a binding
        /// once no controls remain.
        /// </summary>
        public static void Clear(BindableObject control)
        {
            bindingsList.RemoveControl(control);
            // Unsubscribing reaches the wrapped object, so it removes the handler added through
            // any earlier wrapper of it; removing a handler that was never added has no effect.
            control.Disposed -= control_Disposed;
        }

        public static void CheckIfAllBindingsCleared(Control parentControl)
        {
            bindingsList.CheckIfAllBindingsListsCleared(parentControl);
        }

        /// <summary>
        /// Re-applies each binding that holds c, without walking any children.
        /// </summary>
        public static void ForceUpdate(BindableObject c)
        {
            bindingsList.ForceUpdates(c);
        }

        /// <summary>
        /// Recurses into all child controls and refreshes setting controls, so one call re-syncs a
        /// whole subtree.
        /// </summary>
        public static void ForceUpdate(Control c)
        {
            bindingsList.ForceUpdates(c);

            // Setting controls re-read their own setting after the bindings are applied. The order
            // is parent first, then children depth-first.
            if (c is DalleVex.Components.ISettingControl sc)
            {
                sc.RefreshSetting();
            }

            // Tool strip items are not members of Controls, so this walk never reaches them; they
            // are refreshed only through the BindableObject overload.
            foreach (Control child in c.Controls)
            {
                ForceUpdate(child);
            }
        }

        /// <summary>
        /// Created by the static constructor and used by every public method; the only reference to
        /// the live bindings.
        /// </summary>
        static readonly BindingsList bindingsList;
    }
}
