using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars
{
    /// <summary>
    /// Finds and makes the concrete kinds of this assembly by their XML tag (the class name without
    /// "Kind"). A kind that a list reads back from the project XML, or that a factory makes by
    /// type, needs a public constructor whose parameters are all optional (or none); that is
    /// where it gets its defaults.
    /// </summary>
    public static class KindFactory
    {
        private static readonly ConcurrentDictionary<Type, Type[]> ConcreteTypes = new ConcurrentDictionary<Type, Type[]>();

        /// <summary>Every concrete class of this assembly that is a <paramref name="baseType"/>.</summary>
        public static IReadOnlyList<Type> ConcreteTypesOf(Type baseType)
        {
            return ConcreteTypes.GetOrAdd(baseType, b => typeof(KindFactory).Assembly.GetTypes()
                .Where(t => b.IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                .OrderBy(t => t.FullName, StringComparer.Ordinal)
                .ToArray());
        }

        /// <summary>The XML tag of a kind class: its <see cref="KindTagAttribute"/>, else its name without the generic arity and without "Kind".</summary>
        public static string TagOf(Type type)
        {
            KindTagAttribute named = type.GetCustomAttribute<KindTagAttribute>(false);
            if (named != null)
                return named.Tag;
            string tag = type.Name;
            int tick = tag.IndexOf('`');
            if (tick >= 0)
                tag = tag.Substring(0, tick);
            return tag.Length > 4 && tag.EndsWith("Kind", StringComparison.Ordinal) ? tag.Substring(0, tag.Length - 4) : tag;
        }

        /// <summary>The concrete <paramref name="baseType"/> whose tag is <paramref name="tag"/>, or null.</summary>
        public static Type FindByTag(Type baseType, string tag)
        {
            return ConcreteTypesOf(baseType).FirstOrDefault(t => TagOf(t) == tag || t.Name == tag);
        }

        /// <summary>Makes a kind of the given type through its constructor with only optional parameters.</summary>
        public static T Create<T>(Type type)
            where T : Kind
        {
            ConstructorInfo ctor = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => p.IsOptional))
                .OrderBy(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (ctor == null)
                throw new InvalidOperationException(type.Name + " has no constructor that takes no arguments.");
            object[] args = ctor.GetParameters().Select(p => p.DefaultValue == DBNull.Value ? null : p.DefaultValue).ToArray();
            try
            {
                return (T)ctor.Invoke(args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>
    /// Gives a kind class the element name that the project file has for it, where that is not
    /// the class name without "Kind" (a step whose element kept an older name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class KindTagAttribute : Attribute
    {
        public KindTagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }
    }
}
