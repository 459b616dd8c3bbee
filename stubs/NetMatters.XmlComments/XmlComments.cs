// Stand-in for NetMatters.XmlComments: the XML documentation comments of a reflected member, read from
// the documentation file that the compiler writes beside its assembly (Name.dll -> Name.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace NetMatters
{
    public class XmlComments
    {
        // The <member> elements of each assembly's documentation file, by their name attribute.
        static readonly Dictionary<Assembly, Dictionary<string, XmlElement>> members = new Dictionary<Assembly, Dictionary<string, XmlElement>>();

        public XmlComments(MemberInfo member)
        {
            string id = GetMemberId(member);
            XmlElement element;
            if (!GetMembers(member.Module.Assembly).TryGetValue(id, out element))
            {
                // An undocumented member gets an empty element that still carries its name.
                element = new XmlDocument().CreateElement("member");
                element.SetAttribute("name", id);
            }
            AllComments = element;
            Summary = element.SelectSingleNode("summary");
            Params = element.SelectNodes("param");
            Return = element.SelectSingleNode("returns");
        }

        /// <summary>The member's whole <c>member</c> element; its name attribute is the member's id.</summary>
        public XmlNode AllComments { get; }

        public XmlNode Summary { get; }

        public XmlNodeList Params { get; }

        public XmlNode Return { get; }

        static Dictionary<string, XmlElement> GetMembers(Assembly assembly)
        {
            lock (members)
            {
                Dictionary<string, XmlElement> byName;
                if (!members.TryGetValue(assembly, out byName))
                {
                    byName = new Dictionary<string, XmlElement>();
                    // The place the assembly was loaded from, also when it runs from a shadow copy.
                    string path = Path.ChangeExtension(new Uri(assembly.CodeBase).LocalPath, ".xml");
                    if (File.Exists(path))
                    {
                        var doc = new XmlDocument();
                        doc.Load(path);
                        foreach (XmlElement m in doc.SelectNodes("/doc/members/member"))
                        {
                            byName[m.GetAttribute("name")] = m;
                        }
                    }
                    members[assembly] = byName;
                }
                return byName;
            }
        }

        /// <summary>
        /// The documentation id of a member, as the compiler writes it: "T:N.C", "M:N.C.Run(System.Int32)",
        /// "M:N.C.#ctor", "P:N.C.Item(System.Int32)", "E:N.C.Changed", "F:N.C.Count".
        /// </summary>
        static string GetMemberId(MemberInfo member)
        {
            if (member is Type type)
            {
                return "T:" + TypeName(type);
            }
            string name = TypeName(member.DeclaringType) + "." + member.Name.Replace('.', '#');
            switch (member)
            {
                case MethodBase method:
                    if (method.IsGenericMethod)
                    {
                        name += "``" + method.GetGenericArguments().Length;
                    }
                    return "M:" + name + ParameterList(method.GetParameters());
                case PropertyInfo property:
                    return "P:" + name + ParameterList(property.GetIndexParameters());
                case EventInfo _:
                    return "E:" + name;
                default:
                    return "F:" + name;
            }
        }

        static string ParameterList(ParameterInfo[] parameters)
        {
            return parameters.Length == 0 ? "" : "(" + string.Join(",", parameters.Select(p => ParameterTypeName(p.ParameterType))) + ")";
        }

        static string TypeName(Type type)
        {
            return type.IsNested ? TypeName(type.DeclaringType) + "." + type.Name : type.Namespace + "." + type.Name;
        }

        static string ParameterTypeName(Type type)
        {
            if (type.IsGenericParameter)
            {
                return (type.DeclaringMethod != null ? "``" : "`") + type.GenericParameterPosition;
            }
            if (type.IsByRef)
            {
                return ParameterTypeName(type.GetElementType()) + "@";
            }
            if (type.IsPointer)
            {
                return ParameterTypeName(type.GetElementType()) + "*";
            }
            if (type.IsArray)
            {
                int rank = type.GetArrayRank();
                return ParameterTypeName(type.GetElementType()) + (rank == 1 ? "[]" : "[" + string.Join(",", Enumerable.Repeat("0:", rank)) + "]");
            }
            if (type.IsGenericType)
            {
                string definition = TypeName(type.GetGenericTypeDefinition());
                return definition.Substring(0, definition.IndexOf('`')) + "{" + string.Join(",", type.GetGenericArguments().Select(ParameterTypeName)) + "}";
            }
            return TypeName(type);
        }
    }
}
