/*
 * Describes types and members found by reflection (properties, methods, events, enums and classes)
 * as nodes, each with a display name, a sample usage string, obsolete state and a comment. Each
 * node kind can be built either from a reflection object or from an XML element. In full mode
 * WriteToXml writes the attributes that the XML constructors read back, and LoadFromXml picks the
 * node kind from the child element's tag. Nodes built from reflection get their comments from
 * Utility.ExtractComment, while nodes loaded from XML mostly return the stored Comment attribute.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;

using DalleVex.API;

namespace APIBrowser {
  /// <summary>
  /// Base for all node kinds. It reads the obsolete state once, at construction, and keeps the
  /// comment and sample strings. Each subclass supplies ObjectType, Name and the help path.
  /// </summary>
  internal abstract class NodeInfo {
    /// <summary>
    /// Set from the Comment attribute or through SetComment. Subclasses return it through
    /// base.Comment only when they have no reflection object to ask.
    /// </summary>
    private string comment;
    /// <summary>
    /// Not readonly, because subclass constructors fill it through SetSampleString after this
    /// constructor has run.
    /// </summary>
    private string sampleString;
    private readonly bool isObsolete;
    private readonly string obsoleteVersion;
    private readonly string obsoleteMessage;
    public abstract string GetMemberHelpPath();
    public abstract Type ObjectType {get;}
    public abstract string Name {get;}
    /// <summary>
    /// Leaves comment and sample null; each reflection-based subclass constructor then sets the
    /// sample.
    /// </summary>
    protected NodeInfo(ICustomAttributeProvider mi) {
      isObsolete = Utility.IsObsolete(mi);
      obsoleteMessage = Utility.GetObsoleteMessage(mi);
      obsoleteVersion = Utility.GetObsoleteVersion(mi);
    }
    /// <summary>
    /// bool.Parse throws FormatException unless IsObsolete reads True or False, so the element must
    /// come from full-mode WriteToXml. A missing attribute reads as an empty string, because
    /// GetAttribute returns one.
    /// </summary>
    protected NodeInfo(XmlElement el) {
      isObsolete = bool.Parse(el.GetAttribute("IsObsolete"));
      obsoleteMessage = el.GetAttribute("ObsoleteMessage");
      comment = el.GetAttribute("Comment");
      sampleString = el.GetAttribute("Sample");
      obsoleteVersion = el.HasAttribute("ObsoleteVersion") ? el.GetAttribute("ObsoleteVersion") : "";
    }
    public virtual bool IsItemProperty {
      get { return false; }
    }
    /// <summary>
    /// Matches on exact type, or with checkSubType on any ObjectType assignable to type. For
    /// example, a node whose ObjectType is String matches Object only when checkSubType is true.
    /// </summary>
    public bool MatchesType(Type type, bool checkSubType) {
      if (ObjectType.Equals(type)) {
        return true;
      }
      else if (checkSubType && type.IsAssignableFrom(ObjectType)) {
        return true;
      }
      return false;
    }
    public virtual IEnumerable<Type> ParameterTypes {
      get { return new Type[0]; }
    }
    public virtual string Comment {
      get {
        return comment;
      }
    }
    protected void SetComment(string str) {
      comment = str;
    }
    protected void SetSampleString(string sample) {
      sampleString = sample;
    }
    public bool IsObsolete {
      get { return isObsolete; }
    }
    public string ObsoleteVersion {
      get { return obsoleteVersion; }
    }
    public string ObsoleteMessage {
      get { return obsoleteMessage; }
    }
    /// <summary>
    /// Writes its attributes only in full mode. It must run while the subclass's start element is
    /// open and before any child element, since XmlWriter accepts attributes only there. Comment
    /// goes through the virtual property, so nodes built from reflection write freshly extracted
    /// text.
    /// </summary>
    public virtual void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      if (!simpleInfoOnly) {
        writer.WriteAttributeString("IsObsolete", isObsolete.ToString());
        writer.WriteAttributeString("ObsoleteMessage", obsoleteMessage);
        writer.WriteAttributeString("ObsoleteVersion", obsoleteVersion);
        writer.WriteAttributeString("Comment", Comment);
        writer.WriteAttributeString("Sample", GetSampleString());
      }
    }
    /// <summary>
    /// el is the parent of the node element. The tags are tried in a fixed order, the first one
    /// found wins, and null is returned when none is present.
    /// </summary>
    public static NodeInfo LoadFromXml(XmlNode el) {
      XmlNode n = el.SelectSingleNode("PropertyNodeInfo");
      if (n != null) {
        return new PropertyNodeInfo((XmlElement)n);
      }
      n = el.SelectSingleNode("MethodNodeInfo");
      if (n != null) {
        return new MethodNodeInfo((XmlElement)n);
      }
      n = el.SelectSingleNode("EnumNodeInfo");
      if (n != null) {
        return new EnumNodeInfo((XmlElement)n);
      }
      n = el.SelectSingleNode("EventNodeInfo");
      if (n != null) {
        return new EventNodeInfo((XmlElement)n);
      }
      n = el.SelectSingleNode("ClassNodeInfo");
      if (n != null) {
        return new ClassNodeInfo((XmlElement)n);
      }
      return null;
    }
    public string GetSampleString() {
      return sampleString;
    }
    /// <summary>
    /// True only for types from the DalleVex namespace that are enums or reference types and
    /// are not arrays. Such nodes can be expanded further in the browser.
    /// </summary>
    public bool HasChildTypes {
      get { return this.ObjectType.Namespace.Contains("DalleVex") && (this.ObjectType.IsEnum || !this.ObjectType.IsValueType) && !this.ObjectType.IsArray;}
    }
    /// <summary>
    /// Compares only hash codes, so any two nodes whose hashes are equal count as equal, whatever
    /// their kind. A null argument goes to object.Equals, which gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return (obj == null)? base.Equals(obj) : this.GetHashCode() == obj.GetHashCode();
    }
    /// <summary>
    /// Hashes the comment the node shows; a node without a comment or obsolete version hashes
    /// them as empty. Each subclass adds its own name and type; hashing them here too would cancel
    /// them out.
    /// </summary>
    public override int GetHashCode() {
      return (this.Comment ?? "").GetHashCode() ^
        this.isObsolete.GetHashCode() ^ (this.obsoleteVersion ?? "").GetHashCode();
    }
  }

  internal class PropertyNodeInfo : NodeInfo {
    private readonly bool _isItemProperty;
    private readonly PropertyInfo _propertyInfo;
    public const string XmlTag = "PropertyNodeInfo";
    private readonly Type propertyType;
    private readonly string propertyName;
    public PropertyNodeInfo(PropertyInfo propertyInfo) : base(propertyInfo) {
      this._propertyInfo = propertyInfo;
      this.propertyType = propertyInfo.PropertyType;
      // C# gives indexers the name Item by default, so this flag marks the indexer.
      this._isItemProperty = (propertyInfo.Name == "Item");
      // An indexer with an int parameter named index gives "Public Property Item(index as Int32)",
      // and a property Count gives "Public Property Count". Only the first index parameter appears
      // in the name.
      this.propertyName = this._isItemProperty ? string.Format("Public Property {0}({1} as {2})", propertyInfo.Name, propertyInfo.GetIndexParameters()[0].Name, propertyInfo.GetIndexParameters()[0].ParameterType.Name) : string.Format("Public Property {0}", propertyInfo.Name);
      // With exactly one index parameter, the sample is the parameter in parentheses, with the
      // name dropped for Item: "(index)" for the indexer, "Cells(key)" for a property Cells. Any
      // other count uses just the property name.
      if (propertyInfo.GetIndexParameters().Length == 1) {
        var str = new StringBuilder(this._isItemProperty ? "" : propertyInfo.Name);
        str.Append("(");
        var indexParameters = propertyInfo.GetIndexParameters();
        for (int i = 0; i < indexParameters.Length; i++) {
          if (i > 0) {
            str.Append(", ");
          }
          str.Append(indexParameters[i].Name);
        }
        str.Append(")");
        SetSampleString(str.ToString());
      }
      else {
        SetSampleString(propertyInfo.Name);
      }
    }
    /// <summary>
    /// Nodes loaded from XML have no PropertyInfo and fall back to the stored comment.
    /// </summary>
    public override string Comment {
      get {
        if (this._propertyInfo != null) {
          return Utility.ExtractComment(this._propertyInfo);
        }
        return base.Comment;
      }
    }
    /// <summary>
    /// The Type attribute must be assembly-qualified, as full mode writes it, for Type.GetType to
    /// resolve it; otherwise propertyType is null. _isItemProperty stays false here.
    /// </summary>
    public PropertyNodeInfo(XmlElement el) : base(el) {
      this.propertyType = Type.GetType(el.GetAttribute("Type"));
      this.propertyName = el.GetAttribute("Name");
    }
    /// <summary>
    /// Simple mode writes the short member name and short type name. Full mode writes the display
    /// name, the assembly-qualified type and ShortName. Both read _propertyInfo.
    /// </summary>
    public override void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      writer.WriteStartElement(XmlTag);
      base.WriteToXml(writer, writeEndTag, simpleInfoOnly);
      if (simpleInfoOnly) {
        writer.WriteAttributeString("Name", _propertyInfo.Name);
        writer.WriteAttributeString("Type", _propertyInfo.PropertyType.Name);
      }
      else {
        writer.WriteAttributeString("Type", this.propertyType.AssemblyQualifiedName);
        writer.WriteAttributeString("Name", this.propertyName);
        writer.WriteAttributeString("ShortName", _propertyInfo.Name);
      }
      if (writeEndTag) {
        writer.WriteEndElement();
      }
    }
    /// <summary>
    /// Builds a member ID such as "P:N.C.Count" from the declaring type's full name. Index
    /// parameters are not appended.
    /// </summary>
    public override string GetMemberHelpPath() {
      return string.Format("P:{0}.{1}", this._propertyInfo.DeclaringType.FullName, this._propertyInfo.Name);
    }
    public override Type ObjectType {
      get { return this.propertyType; }
    }
    public override string ToString() {
      return this.Comment;
    }
    public override string Name {
      get { return propertyName; }
    }
    public override bool IsItemProperty {
      get { return _isItemProperty; }
    }
    public override int GetHashCode() {
      return base.GetHashCode() ^ this.propertyName.GetHashCode() ^ this.propertyType.GetHashCode();
    }
  }

  internal class MethodNodeInfo : NodeInfo {
    private readonly MethodInfo _methodInfo;
    public const string XmlTag = "MethodNodeInfo";
    private readonly Type returnType;
    /// <summary>
    /// Kept in declared order, filled by either constructor, and written out as Parameter elements.
    /// </summary>
    private readonly List<Type> parameterTypes = new List<Type>();
    private readonly string methodName;
    public MethodNodeInfo(MethodInfo methodInfo) : base(methodInfo) {
      _methodInfo = methodInfo;
      returnType = methodInfo.ReturnType;
      var pmis = methodInfo.GetParameters();
      var sb = new StringBuilder();
      // For Foo(Color c, int n) the display name is "Public Function Foo(c as Color, n as Int32)".
      sb.AppendFormat("Public Function {0}(", methodInfo.Name);
      for (int i = 0; i < pmis.Length; i++) {
        if (i > 0) {
          sb.Append(", ");
        }
        sb.AppendFormat("{0} as {1}", pmis[i].Name, pmis[i].ParameterType.Name);
        parameterTypes.Add(pmis[i].ParameterType);
      }
      sb.Append(")");
      this.methodName = sb.ToString();
      var sample = new StringBuilder(methodInfo.Name);
      sample.Append("(");
      for (int j = 0; j < pmis.Length; j++) {
        if (j > 0) {
          sample.Append(", ");
        }
        // Enum parameters are prefixed with their type name, so Foo(Color c, int n) gives the
        // sample "Foo(Color.c, n)".
        if (pmis[j].ParameterType.IsEnum) {
          sample.AppendFormat("{0}.", pmis[j].ParameterType.Name);
        }
        sample.Append(pmis[j].Name);
      }
      sample.Append(")");
      this.SetSampleString(sample.ToString());
    }
    public MethodNodeInfo(XmlElement el) : base(el) {
      returnType = Type.GetType(el.GetAttribute("Type"));
      methodName = el.GetAttribute("Name");
      // Each Parameter element's text is resolved with Type.GetType. A name that doesn't resolve
      // adds a null entry, which keeps positions in step.
      foreach (XmlNode xn in el.SelectNodes("Parameters/Parameter")) {
        parameterTypes.Add(Type.GetType(xn.InnerText));
      }
    }
    /// <summary>
    /// Methods declared outside the DalleVex namespace, such as those inherited from object,
    /// get an empty comment.
    /// </summary>
    public override string Comment {
      get {
        // The null test comes first, so nodes loaded from XML return their stored comment before
        // the namespace test is reached.
        return this._methodInfo == null
          ? base.Comment : !this._methodInfo.DeclaringType.Namespace.Contains("DalleVex")
            ? "" : Utility.ExtractComment(this._methodInfo);
      }
    }
    public override void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      writer.WriteStartElement(XmlTag);
      base.WriteToXml(writer, writeEndTag, simpleInfoOnly);
      if (simpleInfoOnly) {
        writer.WriteAttributeString("Name", _methodInfo.Name);
        writer.WriteAttributeString("Type", _methodInfo.ReturnType.Name);
      }
      else {
        writer.WriteAttributeString("Type", returnType.AssemblyQualifiedName);
        writer.WriteAttributeString("Name", methodName);
        writer.WriteAttributeString("ShortName", _methodInfo.Name);
      }
      // Written after all attributes because XmlWriter allows no attributes once a child element
      // starts. Short type names are used in simple mode; assembly-qualified names otherwise, so
      // that the XML constructor can resolve them.
      writer.WriteStartElement("Parameters");
      foreach (Type t in parameterTypes) {
        writer.WriteElementString("Parameter", simpleInfoOnly ? t.Name : t.AssemblyQualifiedName);
      }
      writer.WriteEndElement();
      // When writeEndTag is false, Parameters is already closed but the method element stays open
      // for the caller to finish.
      if (writeEndTag) {
        writer.WriteEndElement();
      }
    }
    /// <summary>
    /// For Foo(int a, string b) on N.C this gives "M:N.C.Foo(System.Int32,System.String)". With no
    /// parameters the loop never runs, so the result is "M:N.C.Foo" without parentheses. The
    /// closing parenthesis is added on the last iteration.
    /// </summary>
    public override string GetMemberHelpPath() {
      string result = string.Format("M:{0}.{1}", this._methodInfo.DeclaringType.FullName, this._methodInfo.Name);
      var pmis = this._methodInfo.GetParameters();
      for (int i = 0; i < pmis.Length; i++) {
        if (i == 0) {
          result += string.Format("({0}", pmis[i].ParameterType.FullName);
        }
        else {
          result += string.Format(",{0}", pmis[i].ParameterType.FullName);
        }
        if (i == pmis.Length-1) {
          result += ")";
        }
      }

      return result;
    }
    public override Type ObjectType {
      get { return returnType; }
    }
    public override IEnumerable<Type> ParameterTypes {
      get { return parameterTypes; }
    }
    public override string Name {
      get { return methodName; }
    }
    public override string ToString() {
      return this.Comment;
    }
    /// <summary>
    /// methodName contains parameter names and types, so overloads with different signatures hash
    /// on different strings.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode() ^ this.methodName.GetHashCode() ^ this.returnType.GetHashCode();
    }
  }

  /// <summary>
  /// The node's ObjectType is the event's delegate handler type, not a return or property type.
  /// </summary>
  internal class EventNodeInfo : NodeInfo {
    private readonly EventInfo _eventInfo;
    public const string XmlTag = "EventNodeInfo";
    private readonly Type eventHandlerType;
    private readonly string eventName;
    public EventNodeInfo(EventInfo eventInfo) : base(eventInfo) {
      _eventInfo = eventInfo;
      eventHandlerType = eventInfo.EventHandlerType;
      eventName = string.Format("Public Event {0}", eventInfo.Name);
      this.SetSampleString(eventInfo.Name);
    }
    public EventNodeInfo(XmlElement el)
      : base(el) {
      eventName= el.GetAttribute("Name");
      eventHandlerType = Type.GetType(el.GetAttribute("Type"));
    }
    public override string Comment {
      get {
        if (this._eventInfo != null) {
          return Utility.ExtractComment(this._eventInfo);
        }
        return base.Comment;
      }
    }
    public override void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      writer.WriteStartElement(XmlTag);
      base.WriteToXml(writer, writeEndTag, simpleInfoOnly);
      if (simpleInfoOnly) {
        writer.WriteAttributeString("Name", _eventInfo.Name);
        writer.WriteAttributeString("Type", _eventInfo.EventHandlerType.Name);
      }
      else {
        writer.WriteAttributeString("Type", eventHandlerType.AssemblyQualifiedName);
        writer.WriteAttributeString("Name", eventName);
        writer.WriteAttributeString("ShortName", _eventInfo.Name);
      }
      if (writeEndTag) {
        writer.WriteEndElement();
      }
    }
    public override string GetMemberHelpPath() {
      // DeclaringType is formatted through Type.ToString, giving for example "E:N.C.Changed".
      return string.Format("E:{0}.{1}", this._eventInfo.DeclaringType, this._eventInfo.Name);
    }
    public override Type ObjectType {
      get { return eventHandlerType; }
    }
    public override string Name {
      get { return eventName; }
    }
    public override string ToString() {
      return this.Comment;
    }
    public override int GetHashCode() {
      return base.GetHashCode() ^ this.eventHandlerType.GetHashCode() ^ this.eventName.GetHashCode();
    }
  }
  /// <summary>
  /// Represents an enum type itself rather than a member, so ObjectType is the enum.
  /// </summary>
  internal class EnumNodeInfo : NodeInfo {
    public const string XmlTag = "EnumNodeInfo";
    private readonly Type enumType;
    private readonly string enumName;
    public EnumNodeInfo(Type type) : base(type) {
      enumType = type;
      enumName = string.Format("Public Enumeration {0}", enumType.Name);
      SetSampleString(enumType.Name);
    }
    public EnumNodeInfo(XmlElement el) : base(el) {
      enumType = Type.GetType(el.GetAttribute("Type"));
      enumName = el.GetAttribute("Name");
    }
    /// <summary>
    /// Both constructors set enumType. A node loaded from XML uses its stored comment only when
    /// Type.GetType could not resolve the Type attribute.
    /// </summary>
    public override string Comment {
      get {
        if (enumType != null) {
          return Utility.ExtractComment(this.enumType);
        }
        return base.Comment;
      }
    }
    /// <summary>
    /// Unlike the other kinds, this writes the assembly-qualified type and the display name in both
    /// modes.
    /// </summary>
    public override void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      writer.WriteStartElement(XmlTag);
      base.WriteToXml(writer, writeEndTag, simpleInfoOnly);
      writer.WriteAttributeString("Type", enumType.AssemblyQualifiedName);
      writer.WriteAttributeString("Name", enumName);
      if (writeEndTag) {
        writer.WriteEndElement();
      }
    }
    public override string GetMemberHelpPath() {
      return string.Format("T:{0}", enumType.FullName);
    }
    public override Type ObjectType {
      get { return enumType; }
    }
    public override string Name {
      get { return enumName; }
    }
    public override string ToString() {
      return this.Comment;
    }
    public override int GetHashCode() {
      return base.GetHashCode() ^ this.enumName.GetHashCode() ^ this.enumType.GetHashCode();
    }
  }
  /// <summary>
  /// The display name comes from the caller, not from the type: name Widget gives "Public Widget",
  /// and the sample is just Widget.
  /// </summary>
  internal class ClassNodeInfo : NodeInfo {
    public const string XmlTag = "ClassNodeInfo";
    private readonly Type classType;
    private readonly string className;
    private readonly string _shortName;
    public ClassNodeInfo(Type type, string name) : base(type) {
      _shortName = name;
      this.className = string.Format("Public {0}", name);
      classType = type;
      this.SetSampleString(name);
    }
    public ClassNodeInfo(XmlElement el) : base(el) {
      classType = Type.GetType(el.GetAttribute("Type"));
      className = el.GetAttribute("Name");
    }
    /// <summary>
    /// As with enums, the stored comment is used only when classType did not resolve.
    /// </summary>
    public override string Comment {
      get {
        if (classType != null) {
          return Utility.ExtractComment(this.classType);
        }
        return base.Comment;
      }
    }

    public override void WriteToXml(XmlWriter writer, bool writeEndTag, bool simpleInfoOnly) {
      writer.WriteStartElement(XmlTag);
      base.WriteToXml(writer, writeEndTag, simpleInfoOnly);
      if (simpleInfoOnly) {
        writer.WriteAttributeString("Name", _shortName);
        writer.WriteAttributeString("Type", classType.Name);
      }
      else {
        writer.WriteAttributeString("Type", classType.AssemblyQualifiedName);
        writer.WriteAttributeString("Name", className);
        writer.WriteAttributeString("ShortName", _shortName);
      }
      if (writeEndTag) {
        writer.WriteEndElement();
      }
    }
    public override string Name {
      get { return this.className; }
    }
    /// <summary>
    /// Points at the constructor, such as "M:N.Widget.#ctor", with no parameter list.
    /// </summary>
    public override string GetMemberHelpPath() {
      return string.Format("M:{0}.#ctor", this.classType.FullName);
    }
    public override Type ObjectType {
      get { return this.classType; }
    }
    public override string ToString() {
      return this.Comment;
    }
    /// <summary>
    /// The class's type and display name are XORed with the base hash, so two classes with the same
    /// comment but different types hash apart.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode() ^ this.className.GetHashCode() ^ this.classType.GetHashCode();
    }
  }
}
