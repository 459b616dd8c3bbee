using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.State.Statebase.Facade
{
    public static partial class APIResultExtensions
    {
        /// <summary>
        /// An entry of the add step menu: a step type (Name is the SequenceStepType's name; an
        /// empty Name is a separator), its text, the name of its image, the argument a new step of
        /// it is made with, and the entries of a submenu.
        /// </summary>
        public class SequenceStepMenu
        {
            public SequenceStepMenu(string name, string menuText, string image, string value = null, IList<SequenceStepMenu> items = null)
            {
                Name = name;
                MenuText = menuText;
                Image = image;
                Value = value;
                Items = items;
            }

            public string Name { get; }

            public string MenuText { get; }

            /// <summary>The name of the entry's image (an ImageDescriptor member); "Empty" for none.</summary>
            public string Image { get; }

            public string Value { get; }

            /// <summary>The submenu's entries, or null for an entry without one.</summary>
            public IList<SequenceStepMenu> Items { get; }
        }

        /// <summary>The add step menu: every step type that can be added to a sequence, by its text.</summary>
        public static IEnumerable<SequenceStepMenu> SequenceStepMenus
        {
            get
            {
                return StepClasses.Value.Keys
                    .Select(type => new SequenceStepMenu(type.ToString(), ResourceService.GetString(type), "Empty"))
                    .OrderBy(item => item.MenuText, StringComparer.CurrentCulture)
                    .ToList();
            }
        }

        /// <summary>
        /// A new step of <paramref name="stepType"/>, with its defaults; a step class that is made
        /// from a text (the measurement type an export step exports) gets <paramref name="arg"/>.
        /// </summary>
        public static SequenceStepKind GetSequenceStepKind(SequenceStepType stepType, string arg)
        {
            if (!StepClasses.Value.TryGetValue(stepType, out Type stepClass))
                throw new ArgumentException("No step of type " + stepType + " can be added.", nameof(stepType));
            ConstructorInfo withText = stepClass.GetConstructor(new[] { typeof(string) });
            if (arg != null && withText != null)
                return (SequenceStepKind)withText.Invoke(new object[] { arg });
            return KindFactory.Create<SequenceStepKind>(stepClass);
        }

        // The class of each step type that can be added (not a measurement's fixed step).
        static readonly Lazy<Dictionary<SequenceStepType, Type>> StepClasses = new Lazy<Dictionary<SequenceStepType, Type>>(() =>
            KindFactory.ConcreteTypesOf(typeof(SequenceStepKind))
                .Select(type => new { Type = type, Step = (SequenceStepKind)FormatterServices.GetUninitializedObject(type) })
                .Where(s => !s.Step.IsFixedStep)
                .GroupBy(s => s.Step.StepType)
                .ToDictionary(g => g.Key, g => g.First().Type));
    }
}
