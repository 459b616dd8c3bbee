using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A state variable holding one value. Its value is changed through a
    /// <see cref="ScalarChange"/> (setting Value commits one), which raises ValueChanged once the
    /// change is committed, and not at all when the value stays the same.
    /// <para>
    /// Whether the kind is active is worked out from conditions that its owner gives per
    /// <see cref="ActiveRuleType"/>; ActiveChanged is raised when one of the results changes.
    /// </para>
    /// </summary>
    public abstract class ScalarKind : Kind, IScalarKind, INotifyPropertyChanged
    {
        private readonly Dictionary<ActiveRuleType, Func<bool>> _activeRules = new Dictionary<ActiveRuleType, Func<bool>>();
        private readonly List<IScalarKind> _activeDependencies = new List<IScalarKind>();
        private bool[] _lastActive;

        protected ScalarKind(string name)
            : base(name)
        {
        }

        public event EventHandler ValueChanged;

        public event EventHandler ActiveChanged;

        /// <summary>Raised with "Value" after ValueChanged and with "Active" after ActiveChanged, for views that watch kinds as bindable objects.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The value as an object.</summary>
        public abstract object ObjectValue { get; }

        /// <summary>The type of the value.</summary>
        public abstract Type ValueType { get; }

        /// <summary>The value the kind starts with, and returns to on <see cref="MakeResetChange"/>.</summary>
        public abstract object DefaultObjectValue { get; }

        /// <summary>
        /// Gives the kind a condition for <paramref name="rule"/>. The results are worked out again
        /// whenever one of <paramref name="dependsOn"/> changes value or activity, or when
        /// <see cref="RefreshActive"/> is called.
        /// </summary>
        public void SetActiveRule(ActiveRuleType rule, Func<bool> condition, params IScalarKind[] dependsOn)
        {
            _activeRules[rule] = condition ?? throw new ArgumentNullException(nameof(condition));
            foreach (IScalarKind dependency in dependsOn)
            {
                if (dependency == null || _activeDependencies.Contains(dependency))
                    continue;
                _activeDependencies.Add(dependency);
                dependency.ValueChanged += OnDependencyChanged;
                dependency.ActiveChanged += OnDependencyChanged;
            }
            _lastActive = null;
            RefreshActive();
        }

        /// <summary>
        /// Normal, Combined and AllOf ask whether every condition holds, Any whether one does; any
        /// other rule asks its own condition, and a rule without one counts as active.
        /// </summary>
        public virtual bool IsActive(ActiveRuleType rule)
        {
            switch (rule)
            {
                case ActiveRuleType.Normal:
                case ActiveRuleType.Combined:
                case ActiveRuleType.AllOf:
                    return _activeRules.Values.All(c => c());
                case ActiveRuleType.Any:
                    return _activeRules.Count == 0 || _activeRules.Values.Any(c => c());
                default:
                    return !_activeRules.TryGetValue(rule, out Func<bool> condition) || condition();
            }
        }

        /// <summary>Works the active results out again and raises ActiveChanged when one of them changed.</summary>
        public void RefreshActive()
        {
            bool[] now = ActiveSnapshot();
            bool changed = _lastActive != null && !now.SequenceEqual(_lastActive);
            _lastActive = now;
            if (changed)
            {
                ActiveChanged?.Invoke(this, EventArgs.Empty);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Active"));
            }
        }

        private bool[] ActiveSnapshot()
        {
            return new[] { IsActive(ActiveRuleType.Normal) }
                .Concat(_activeRules.Keys.OrderBy(k => k).Select(k => IsActive(k)))
                .ToArray();
        }

        private void OnDependencyChanged(object sender, EventArgs e)
        {
            RefreshActive();
        }

        /// <summary>Whether the kind holds <paramref name="value"/> (converted to its type).</summary>
        public bool HasValue(object value)
        {
            object converted;
            try
            {
                converted = ConvertValue(value);
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is ArgumentException || ex is OverflowException)
            {
                return false;
            }
            return ValuesEqual(ObjectValue, converted);
        }

        /// <summary>A change that sets the kind back to its default value.</summary>
        public StatebaseChange MakeResetChange()
        {
            return new ScalarChange(this, DefaultObjectValue);
        }

        /// <summary>
        /// Stores a value silently as part of <paramref name="batch"/>, queueing ValueChanged and
        /// the undo. Returns whether the value changed.
        /// </summary>
        internal bool ApplyValue(object value, bool force, ChangeBatch batch)
        {
            object newValue = Validate(ConvertValue(value));
            object oldValue = ObjectValue;
            bool changed = !ValuesEqual(oldValue, newValue);
            if (!changed && !force)
                return false;

            if (changed)
            {
                Store(newValue);
                batch.AddUndo(() => Store(oldValue));
            }
            batch.Notify(this, nameof(ValueChanged), () => OnValueChanged(EventArgs.Empty));
            return changed;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
        }

        /// <summary>Converts a value given to a change to the kind's type.</summary>
        protected internal abstract object ConvertValue(object value);

        /// <summary>Checks a converted value; throws when the kind does not take it.</summary>
        protected virtual object Validate(object value)
        {
            return value;
        }

        protected virtual bool ValuesEqual(object a, object b)
        {
            return Equals(a, b);
        }

        /// <summary>Stores a checked value without notification.</summary>
        protected abstract void Store(object value);

        /// <summary>The value as the text of its XML element.</summary>
        protected internal abstract string ToXmlText();

        /// <summary>The value that the text of an XML element stands for.</summary>
        protected internal abstract object FromXmlText(string text);

        /// <summary>Writes the value as the element's content; the default writes <see cref="ToXmlText"/>.</summary>
        protected virtual void WriteValue(XmlElement element, XmlProtectedDocument document)
        {
            element.InnerText = ToXmlText() ?? string.Empty;
        }

        /// <summary>Reads the value from the element's content; the default reads <see cref="FromXmlText"/>.</summary>
        protected virtual object ReadValue(XmlElement element)
        {
            return FromXmlText(element.InnerText);
        }

        public override void SerializeToXml(XmlNode parent, XmlProtectedDocument document)
        {
            XmlElement element = DocumentOf(parent).CreateElement(Name);
            WriteValue(element, document);
            parent.AppendChild(element);
        }

        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            if (node is XmlElement element)
                changes.Add(new ScalarChange(this, ReadValue(element)));
        }

        public override void CacheValues(ICollection<StatebaseChange> changes, Func<ScalarKind, bool> filter = null)
        {
            if (filter == null || filter(this))
                changes.Add(new ScalarChange(this, ObjectValue));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IScalarKind dependency in _activeDependencies)
                {
                    dependency.ValueChanged -= OnDependencyChanged;
                    dependency.ActiveChanged -= OnDependencyChanged;
                }
                _activeDependencies.Clear();
                ValueChanged = null;
                ActiveChanged = null;
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return Name + " = " + ObjectValue;
        }
    }
}
