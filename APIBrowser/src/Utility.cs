using System;
using System.Linq;
using System.Text;
using System.Reflection;

namespace APIBrowser
{
  using DalleVex.API.Attributes;
  using System.ComponentModel;
  using System.IO;
  using System.Xml;

  /// <summary>
  /// Various utility functions for the API browser.
  /// </summary>
  internal static class Utility
  {
    /// <summary>
    /// Tests the member info to see if Browsable.
    /// </summary>
    /// <param name="mi">The member info to test</param>
    /// <param name="inherit">If true, search inherited custom Attributes</param>
    public static bool IsBrowsable(ICustomAttributeProvider mi, bool inherit)
    {
      // Any EditorBrowsable attribute counts, whatever its state, so even one marked Always hides
      // the member.
      object[] attribs = mi.GetCustomAttributes(typeof(EditorBrowsableAttribute), inherit);


      // With no such attribute the member is browsable by default.
      if (attribs.Length != 0)  // if no Browsable Attribute, then it is browsable by default.
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Tests the custom attribute provider to determine if it is Obsolete.
    /// </summary>
    /// <param name="mi">The custom attribute provider</param>
    /// <returns>true if the custom attribute provider has the Obsolete attribute.</returns>
    public static bool IsObsolete(this ICustomAttributeProvider mi)
    {
      // Searches inherited attributes as well, so an override of an obsolete member is reported as
      // obsolete.
      object[] attribs = mi.GetCustomAttributes(typeof(ObsoleteAttribute), true);
      
      if (attribs.Length != 0)
        return true;
      return false;
    }

    /// <summary>
    /// Returns the message of the Obsolete attribute of the item.
    /// </summary>
    /// <param name="mi">The custom attribute provider to test for the Obsolete attribute</param>
    /// <returns>The message of the Obsolete attribute, or an empty string if there is none.</returns>
    public static string GetObsoleteMessage(ICustomAttributeProvider mi)
    {
      object[] attribs = mi.GetCustomAttributes(typeof(ObsoleteAttribute), true);
      if ((attribs != null) && (attribs.Length > 0))
			{
				// Only the first attribute is used; its message may be null.
				return ((ObsoleteAttribute)attribs[0]).Message;
			}

      return "";
    }

    /// <summary>
    /// Returns the minimum-required version of the API that items with the Obsolete attribute can be replaced with.
    /// </summary>
    /// <param name="mi">The custom attribute provider to test for the Obsolete attribute</param>
    /// <returns>The version of the earliest API that can be called as a replacement.  This version will only
    /// be available if the Obsoleted attribute was generated using the extensions found in the API project.</returns>
    public static string GetObsoleteVersion(ICustomAttributeProvider mi)
    {
      object[] attribs = mi.GetCustomAttributes(typeof(ObsoleteInVersionAttribute), true);
      if ((attribs != null) && (attribs.Length > 0))
      {
        return ((ObsoleteInVersionAttribute)attribs[0]).Version;
      }

      return "";
    }

    /// <summary>
    /// Retrieves the specified named resource from the assembly and returns its contents as a string.
    /// </summary>
    /// <param name="assembly">The assembly containing the desired resource</param>
    /// <param name="name">The fully-namespaced name of the resource as it is embedded in the assembly.</param>
    /// <returns>The inner text of the file resource as a string</returns>
    public static string GetNamedResourceFromAssemblyAsString(Assembly assembly, string name)
    {
      using (Stream s = assembly.GetManifestResourceStream(name))
      {
        using (StreamReader r = new StreamReader(s))
        {
          // Reads the whole resource at once; a name that is not embedded gives a null stream,
          // which the reader constructor rejects.
          return r.ReadToEnd();
        }
      }
    }
    
    static XmlDocument exampleSourceCodeDoc;
    /// <summary>
    /// Loads and inserts the source code files on which the examples are based.
    /// </summary>
    /// <param name="asm">The assembly from which to load the source code file.</param>
    public static void InitializeExampleSourceCode(Assembly asm)
    {
      exampleSourceCodeDoc = new XmlDocument();
      exampleSourceCodeDoc.LoadXml(
        Utility.GetNamedResourceFromAssemblyAsString(asm, "APIBrowser.APIExamples.xml"));
    }
    /// <summary>
    /// Extracts a summary of the comments and any examples for display in a tooltip
    /// </summary>
    /// <param name="mi">The member info object from which to extract comments</param>
    /// <returns>A summary string, which may be empty</returns>
    public static string ExtractComment(MemberInfo mi)
    {
      // Parsed only for its "name" attribute, which carries the member signature used below to
      // recover parameter types, and for its code element.
      XmlNode commentNode = new NetMatters.XmlComments(mi).AllComments;
      NetMatters.XmlComments comments = new NetMatters.XmlComments(mi);
      StringBuilder sb = new StringBuilder();
      if (comments.Summary != null && !string.IsNullOrEmpty(comments.Summary.InnerText))
      {
        sb.AppendLine(Properties.Resources.Summary);
        foreach (XmlNode node in comments.Summary.ChildNodes)
        {

          if (node.Name == "see" &&
            string.IsNullOrEmpty(node.InnerText) &&
            node.Attributes != null)
          {
            XmlNode crefAttrib = node.Attributes["cref"];
            if ((crefAttrib != null) && !string.IsNullOrEmpty(crefAttrib.InnerText))
            {
              // A "see" element with no text is rendered as the last segment of its cref, so
              // "T:A.B.Channel" becomes "Channel"; a cref without a dot is dropped.
              int lastDot = crefAttrib.InnerText.LastIndexOf(".");
              if (lastDot != -1)
              {
                sb.Append(crefAttrib.InnerText.Substring(lastDot + 1));
              }
            }
          }
          else
            sb.Append(node.InnerText);
        }
      }

      if (comments.Params != null)
      {
        StringBuilder paramSB = new StringBuilder();

        string[] paramTypes = null;
          for (int i = 0; i < comments.Params.Count; ++i)
          {
            XmlNode paramNode = comments.Params[i];
            // Runs once, on the first documented parameter, so the heading and the parsed types
            // are built once; if no parameter is documented, nothing is appended.
            if (paramSB.Length == 0)
            {
              paramSB.AppendLine();
              paramSB.AppendLine(Properties.Resources.Parameters);
              string methSigs = commentNode.Attributes["name"].InnerText;
              // The signature is split after the opening parenthesis, so
              // "M:X.Y(System.Int32,System.String)" gives "(System.Int32" and "System.String)";
              // parentheses are stripped per entry. A generic type argument containing a comma is
              // split as well.
              paramTypes = methSigs.Substring(methSigs.IndexOf('(')).Split(','); 
            }

            // Note: It is possible to have more params listed than exist in signature!
            if ((paramTypes != null) && (i < paramTypes.Length))
            {
              paramSB.AppendLine();
              paramSB.AppendLine(paramNode.Attributes["name"].InnerText);
              string paramType = paramTypes[i].Replace("(", string.Empty).Replace(")", string.Empty);
              paramSB.AppendFormat("\t{0} {1}", Properties.Resources.Type, paramType);
              paramSB.AppendLine();
              paramSB.AppendFormat("\t{0}", paramNode.InnerText);
              paramSB.AppendLine();
            }
          }
          sb.Append(paramSB);
        }
      if ((comments.Return != null) && !string.IsNullOrEmpty(comments.Return.InnerText))
      {
        sb.AppendLine();
        sb.AppendLine(Properties.Resources.Returns);
        sb.AppendFormat("\t{0}", comments.Return.InnerText);
      }

      // Example manipulation
      XmlNode codeNode = commentNode.SelectSingleNode(".//code");
      if (codeNode != null && 
        codeNode.Attributes["source"] != null &&
        codeNode.Attributes["region"] != null)
      {
        // Attribute values are inserted unescaped into the XPath, so a value containing a single
        // quote breaks the query.
        string searchStr = string.Format(
          "//File[@Name='{0}']/Code[@Name='{1}']",
          codeNode.Attributes["source"].Value,
          codeNode.Attributes["region"].Value);
        // Needs InitializeExampleSourceCode to have run first; otherwise the document field is
        // still null.
        XmlNode n = exampleSourceCodeDoc.SelectSingleNode(searchStr);
        // The emptiness test is on the node's text, but what is printed is its "Value" attribute.
        if (n != null && !string.IsNullOrEmpty(n.InnerText))
        {
          sb.AppendLine();
          sb.AppendLine(Properties.Resources.Example);
          sb.AppendLine();
          sb.AppendLine(n.Attributes["Value"].Value);
        }
      }

      return sb.ToString();
    }

    /// <summary>
    /// Makes a RGB packed integer from a System Color.
    /// </summary>
    /// <param name="color">The color to convert to its packed integer equivalent.</param>
    /// <returns>The RGB integer of the Color</returns>
    public static int MakeRGB(System.Drawing.Color color)
    {
      // Packs red into the low byte, then green and blue, so red 0x11, green 0x22 and blue 0x33
      // give 0x332211.
      return color.R |
        (color.G << 8) |
        (color.B << 16);
    }

    /// <summary>
    /// Deletes all child nodes matching any of the paths provided.  Each path must select the same node (if the same node is provided, it will only attempt to delete it once).
    /// </summary>
    /// <param name="parentNode">The parent containing nodes to delete.</param>
    /// <param name="xPathNodes">Any number of xpaths to specify the node</param>
    internal static void DeleteNodes(this XmlNode parentNode, params string[] xPathNodes)
    {
      foreach (string node in xPathNodes)
      {
        var list = parentNode.SelectNodes(node);
        if (list.Count > 0)
        {
          foreach (XmlNode n in list)
          {
            // Removes each node through its own parent, so matches need not be direct children. A
            // node already removed by an earlier path is not selected again.
            n.ParentNode.RemoveChild(n);
          }
        }
      }
    }

  }
}
