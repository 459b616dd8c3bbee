using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Reflection;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Components
{
    /// <summary>
    /// A utility class for showing the API via a TreeView control.
    /// </summary>
    public static class APIUtility
    {
        /// <summary>
        /// The highlight color one
        /// </summary>
        public static Color HIGHLIGHT_COLOR1 = Color.FromArgb(255, 240, 207);
        /// <summary>
        /// The highlight color two
        /// </summary>
        public static Color HIGHLIGHT_COLOR2 = Color.FromArgb(229, 151, 0);

        // these settings are excluded from the api tree
        private static readonly List<string> ExcludedSettings = new List<string>
        {
            "NumberOfDataPoints",
            "ActiveAcquisition",
            "IncludedInSequence",
            "ProgressValue",
            "Paused",
            "DCCoupled",
            "DisplayType"
        };

        // temporary storage for indexed property that are also ISetting properties
        // example: INotch Notch, index[0,1] 
        private static readonly Stack<Type> indexedTypes = new Stack<Type>();

        public static IDictionary<string, object> GetEnums(Type enumType)
        {
            // ToDictionary throws if two enum values map to the same resource string.
            return Enum.GetValues(enumType)
                .Cast<Enum>()
                .ToDictionary(
                    e => ResourceService.GetString(e),
                    e => (object)e
                );
        }

        /// <summary>
        /// Builds an API tree of ISetting properties.
        /// </summary>
        /// <param name="parentObj">The parent TreeNode to add new nodes to.</param>
        /// <param name="op">The operational string. Since the function is recursive, this will continue to build from subclasses.</param>
        /// <param name="objType"></param>
        public static void BuildAPITree(TreeNode parentObj, string op, Type objType, bool supportsEnums, bool supportsBools, bool supportsStrings, bool supportsInts)
        {
            //stops redundant tree
            if (objType.IsValueType)
            {
                return;
            }

            // use reflection to get properties and their types and names
            List<Type> interfaces = new List<Type>(objType.GetInterfaces());
            // Interfaces are listed before the concrete type, so a property declared on both can
            // produce two candidate nodes.
            interfaces.Add(objType);

            foreach (Type inter in interfaces)
            {
                foreach (var prop in inter.GetProperties())
                {
                    TreeNode n = null;

                    // if available for add
                    string s = string.Format("{0}.{1}", op, prop.Name);
                    if (prop.CanWrite)
                    {
                        // Excluded names are checked only for writable properties. Read-only
                        // members with these names can still appear.
                        if (ExcludedSettings.Contains(prop.Name))
                        {
                            continue;
                        }

                        // A setting is listed only if a matching "<Name>Changed" event exists,
                        // which is checked on the declaring interface or type.
                        if (prop.PropertyType.IsEnum && supportsEnums && HasChangedEvent(inter, prop.Name))
                        {
                            n = new TreeNode(prop.Name);
                            n.Tag = prop.PropertyType;
                        }
                        else
                        {
                            if (prop.PropertyType.Name.Contains("Boolean") && supportsBools && HasChangedEvent(inter, prop.Name))
                            {
                                n = new TreeNode(prop.Name);
                                n.Tag = prop.PropertyType;
                            }
                            else if (prop.PropertyType.FullName == "System.String" && supportsStrings && HasChangedEvent(inter, prop.Name))
                            {
                                // writable string properties are not added as nodes
                            }
                            else if (prop.PropertyType.FullName == "System.Int32" && supportsInts && HasChangedEvent(inter, prop.Name))
                            {
                                n = new TreeNode(prop.Name);
                                n.Tag = prop.PropertyType;
                            }
                        }
                    }
                    else
                    {
                        // child class of subclass, and it implements ISetting?
                        if (prop.Name == "Item")
                        {
                            // Pushed and popped around the indexed branch so that the stack depth
                            // follows how deeply indexed properties are nested during recursion.
                            indexedTypes.Push(inter);

                            string oldParentName = parentObj.Text;
                            Type indexType = prop.GetIndexParameters()[0].ParameterType;

                            // we only support enums as indexes
                            if (indexType.IsEnum)
                            {
                                // digital filter index only has two elements and the second will always be false (per the TelviRix spec)
                                string op2 = op.Split('.')[op.Split('.').Length - 1];
                                bool filterIndex = op2.Contains("Digital");

                                int i = 0;
                                TreeNode nTree = parentObj.Parent;
                                foreach (Enum value in Enum.GetValues(indexType))
                                {
                                    // hack for Fft Digital Filter index
                                    if (filterIndex && i >= 2)
                                    {
                                        break;
                                    }

                                    // multiindexs, example ([DomainTransferFunctionChannelPair.Ch1, DomainTransferFunctionChannelPair.Ch2])
                                    // these are identified by a pattern like [Enum.Name]
                                    string s2 = string.Format("{0}[{1}.{2}]", op, indexType, value);
                                    string s3 = string.Format("{0}[{1}.{2}]", oldParentName, indexType, value);
                                    // first we need to get the "header" for each Item, ex: Notch[Ch1,Ch1]
                                    // once we have that, we go through each enum's possibilities ex: Notch[Ch1,Ch1].Notch
                                    if (i == 0)
                                    {
                                        parentObj.Text = s3;
                                        if (prop.PropertyType.GetInterface("ISetting") != null)
                                        {
                                            parentObj.Tag = prop.PropertyType;
                                        }
                                        else
                                        {
                                            BuildAPITree(parentObj, s2, prop.PropertyType, supportsEnums, supportsBools, supportsStrings, supportsInts);

                                            // stop if it has no valid children
                                            if (FindNodeWithValidTag(parentObj) == null)
                                            {
                                                // If the first index yields nothing selectable,
                                                // later indexes of the same type are assumed to
                                                // yield nothing too, and the loop stops.
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        n = new TreeNode(s3);
                                        nTree.Nodes.Add(n); // add to the parent node this subclass, not the last subclass node (parentObj)
                                        // Building the tree can take a long time; pumping messages
                                        // keeps the UI responsive while it runs.
                                        Application.DoEvents();

                                        // add if setting
                                        if (prop.PropertyType.GetInterface("ISetting") != null)
                                        {
                                            n.Tag = prop.PropertyType;
                                        }
                                        else
                                        {
                                            // The recursion targets the new node n, so the children
                                            // for later indexes are added under their own index node.
                                            BuildAPITree(n, s2, prop.PropertyType, supportsEnums, supportsBools, supportsStrings, supportsInts);
                                        }
                                    }
                                    i++;
                                }
                            }
                            indexedTypes.Pop();
                        }
                        else if (prop.PropertyType.GetInterface("ISetting") != null && supportsStrings)
                        {
                            // if its a setting and supports strings
                            n = new TreeNode(prop.Name);
                            n.Tag = prop.PropertyType;
                        }
                        else if (prop.PropertyType.FullName.Contains("DalleVex.API") && !prop.PropertyType.IsValueType)
                        {
                            n = new TreeNode(prop.Name);

                            parentObj.Nodes.Add(n);
                            Application.DoEvents();

                            // recurse
                            BuildAPITree(n, s, prop.PropertyType, supportsEnums, supportsBools, supportsStrings, supportsInts);

                            // remove node if it has no valid children
                            if (FindNodeWithValidTag(n) == null)
                            {
                                parentObj.Nodes.Remove(n);
                            }
                        }
                    }

                    if (n != null)
                    {
                        // A node is attached here only if it is still unparented. The Parent check
                        // stops a node that was already added during recursion from being added a
                        // second time.
                        if (n.Nodes.Count == 0) // subclasses and singular items, if emtpy and valid, add
                        {
                            if (n.Tag != null && n.Parent == null)
                            {
                                parentObj.Nodes.Add(n);
                            }
                        }
                        else // indexed items, if descendents and a descendent with a IsSetting tag, add to parent and descendents
                        {
                            TreeNode n2 = FindNodeWithValidTag(n);
                            if (n2 != null && n2.Parent == null)
                            {
                                parentObj.Nodes.Add(n);
                            }
                        }
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// determines whether a property has a changed event (useful for data transfer)
        /// </summary>
        /// <param name="type">the type the property resides within</param>
        /// <param name="propName">the name of the property</param>
        /// <returns></returns>
        private static bool HasChangedEvent(Type type, string propName)
        {
            return type.GetEvent(string.Format("{0}Changed", propName)) != null;
        }

        /// <summary>
        /// Finds the node with valid tag.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <returns></returns>
        private static TreeNode FindNodeWithValidTag(TreeNode parentNode)
        {
            // The starting node itself counts, so a tagged parent is returned before any child is
            // searched. The search is depth-first and returns the first Tag it finds.
            if (parentNode.Tag != null)
			{
				return parentNode;
			}
            foreach (TreeNode chNode in parentNode.Nodes)
            {

                if (chNode.Tag != null)
                {
                    return chNode;
                }

                TreeNode ret = FindNodeWithValidTag(chNode);
                if (ret != null)
                {
                    return ret;
                }

            }
            return null;
        }

        /// <summary>
        /// Performs the recursive iteration to return a string containing the path to the tree node.
        /// </summary>
        /// <param name="node">The tree node.</param>
        public static String GetAPIPath(TreeNode node)
        {
            // only APIs
            if (node.Tag == null)
            {
                // Untagged nodes are grouping nodes, not settings, so they have no path.
                return "";
            }
            Stack<string> stack = new Stack<string>();
            // Walking up to the root and joining with dots yields text that GetISettingFromPath
            // parses. The root's text becomes element 0, which that parser skips.
            for (TreeNode currentNode = node; currentNode != null; currentNode = currentNode.Parent)
            {
                stack.Push(currentNode.Text);
            }

            StringBuilder path = new StringBuilder();
            while (stack.Count > 0)
            {
                path.Append(stack.Pop());
                if (stack.Count > 0)
                {
                    path.Append(".");
                }
            }
            return path.ToString();
        }

        public static ISetting GetISettingFromPath(string path, IApplication TelviRix, out bool wasIndexOutOfBounds)
        {
            wasIndexOutOfBounds = false;

            string[] paths;
            if (path.Contains("["))
            {
                List<string> stuff = new List<string>();
                string str = path;
                int dotIndexOf = str.IndexOf('.');
                // Bracketed paths cannot be split on every dot because the index text itself holds
                // dots, for example "A.Notch[Enum.Ch1].B". Each segment before a dot is checked
                // for a bracket, and the bracket is kept whole as its own element.
                while (dotIndexOf != -1 && dotIndexOf < str.Length)
                {
                    string sub = str.Substring(0, dotIndexOf);
                    int brace0 = sub.IndexOf('[');
                    if (brace0 != -1)
                    {
                        stuff.Add(sub.Substring(0, brace0));
                        sub = str.Substring(brace0);
                        int brace1 = sub.IndexOf(']');
                        stuff.Add(sub.Substring(0, brace1 + 1));
                        // Move the cursor past the closing bracket: brace0 is relative to str and
                        // brace1 to the substring that starts at brace0, so their sum plus one is
                        // the position just after the bracket in str. The substring after that
                        // skips the separating dot.
                        dotIndexOf = brace0 + brace1 + 1;
                    }
                    else
                    {
                        stuff.Add(sub);
                    }

                    if (dotIndexOf < str.Length)
                    {
                        str = str.Substring(dotIndexOf + 1);
                        dotIndexOf = str.IndexOf('.');
                    }
                    else
                    {
                        str = "";
                    }
                }

                // Whatever is left after the last dot is the final path element and would
                // otherwise be dropped.
                if (str.Length > 0)
                {
                    stuff.Add(str);
                }

                paths = stuff.ToArray();
            }
            else
            {
                paths = path.Split('.');
            }

            object parent = TelviRix;

            // Index 0 is the root name, which stands for TelviRix itself, so walking starts at element
            // 1.
            for (int i = 1; i < paths.Length; i++)
            {
                if (parent == null)
                {
                    break;
                }

                if (paths[i].StartsWith("[") && paths[i].EndsWith("]"))
                {
                    object index;
                    string indexTypeName;
                    string name = paths[i].Substring(1, paths[i].Length - 2);
                    // The element was built as "[TypeFullName.Value]", so the text after the last
                    // dot is the value and the rest is the index type's full name. Quoted text is
                    // treated as a string index and anything else as an Int32.
                    if (paths[i].Contains("."))
                    {
                        int lastDot = name.LastIndexOf('.');
                        indexTypeName = name.Substring(0, lastDot);
                        index = name.Substring(lastDot + 1);
                    }
                    else if (name.Contains("\""))
                    {
                        indexTypeName = "System.String";
                        index = name;
                    }
                    else
                    {
                        indexTypeName = "System.Int32";
                        index = int.Parse(name);
                    }

                    // try to find a clean index property matching the index type name
                    PropertyInfo indexPP = null;
                    PropertyInfo piIndexer = null;
                    ParameterInfo _paramInfo = null;

                    foreach (Type type in parent.GetType().GetInterfaces())
                    {
                        foreach (PropertyInfo pi in type.GetProperties())
                        {

                            // Only the first indexer found is used. If its parameter type does not
                            // match indexTypeName, piIndexer stays null while _paramInfo still
                            // holds that indexer's parameter.
                            if (pi.Name == "Item" && piIndexer == null)
                            {
                                ParameterInfo pInfo = pi.GetIndexParameters()[0];
                                _paramInfo = pInfo;
                                if (pInfo.ParameterType.FullName == indexTypeName)
                                {
                                    piIndexer = pi;
                                }
                            }
                            else if (pi.Name == "Count" || pi.Name == "Length")
                            {
                                indexPP = pi;
                            }
                        }
                    }

                    // Enum values arrive as text such as "Ch1" and must be converted to the
                    // indexer's enum type before the call.
                    if (_paramInfo.ParameterType.IsEnum) // try casting enums if needed
                    {
                        index = Enum.Parse(_paramInfo.ParameterType, index.ToString());
                    }
                    // check count of collection (in case an enum contains a path index that is invalid)
                    if (indexPP != null)
                    {
                        int count = (int)indexPP.GetValue(parent, null);
                        // The index, cast to its underlying int value, is compared with the
                        // collection size. Reaching this check means the rest of the path resolves
                        // to null instead of the item.
                        if ((int)index >= count)
                        {
                            wasIndexOutOfBounds = true;
                        }
                    }

                    if (!wasIndexOutOfBounds)
                    {
                        // Only the last element has to be an ISetting; intermediate elements are
                        // returned whatever their type.
                        parent = GetPropertyValue(parent, piIndexer, i == paths.Length - 1, new object[] { index });

                    }
                    else
                    {
                        parent = null;
                    }
                }
                else
                {
                    PropertyInfo pi = null;
                    foreach (Type type in parent.GetType().GetInterfaces())
                    {
                        pi = type.GetProperty(paths[i]);
                        if (pi != null)
                        {
                            parent = GetPropertyValue(parent, pi, i == paths.Length - 1);

                            break;
                        }
                    }
                    if (pi == null)
                    {
                        parent = null;
                    }
                }
            }
            // Returns null if any step could not be resolved or the final value is not an
            // ISetting.
            return (ISetting)parent;
        }

        /// <summary>
        /// Gets the property value; for the last path element, the value is only returned if it is an ISetting.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="pi">The pi.</param>
        /// <param name="isLast">if set to <c>true</c> [is last].</param>
        /// <param name="indexParams">The index parameters.</param>
        private static object GetPropertyValue(object obj, PropertyInfo pi, bool isLast, params object[] indexParams)
        {
            if (isLast)
            {
                object pVal = null;
                if (pi.PropertyType.GetInterface("ISetting") != null)
                {
                    pVal = pi.GetValue(obj, indexParams);
                }
                return pVal;
            }
            else
            {
                return pi.GetValue(obj, indexParams);
            }
        }
    }

    /// <summary>
    /// A subclassed NumericUpDown control that highlights text when coming into focus and when clicked.
    /// </summary>
    public class APNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// 120 is the Windows wheel delta for one notch.
        /// </summary>
        private const float oneDetent = 120f;

        /// <summary>
        /// When true, will highlight accept int value and highlight text. When false, will only highlight text if getting focus, otherwise entering int will remain uninitialized.
        /// </summary>
        private bool isAutomaticallySelecting = true;

        private float wheelDelta;

        private bool isWheelSpinning;

        /// <summary>
        /// Initializes a new instance of the <see cref="APNumericUpDown"/> class.
        /// </summary>
        public APNumericUpDown()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Re-arm selection so that the first typed digit replaces the whole value instead of
            // being inserted.
            this.isAutomaticallySelecting = true;
            this.Select(0, this.Text.Length);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Clearing the selection on leave stops stale highlighted text from showing when the
            // control is not focused.
            this.Select(0, 0);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Select(0, this.Text.Length);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // While auto-selecting, value changes from arrows, the wheel or code keep the text
            // selected. Once the user types a digit this is turned off so the typed text is not
            // reselected and overwritten.
            if (this.isAutomaticallySelecting)
            {
                this.Select(0, this.Text.Length);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsDigit(e.KeyChar))
            {
                this.isAutomaticallySelecting = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return and the arrow keys commit or step the value, so selection is restored for the
            // next entry.
            if (Keys.Return == keyData || Keys.Up == keyData || Keys.Down == keyData)
            {

                this.isAutomaticallySelecting = true;
                this.Select(0, this.Text.Length);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Suppressing the Return character avoids a system beep in the single-line edit
                // box.
                e.SuppressKeyPress = true;
                this.isAutomaticallySelecting = true;
                this.Select(0, this.Text.Length);
            }
            else
            {
                // Any other key counts as editing, so auto-selection is suspended until focus,
                // Return or arrows re-enable it.
                this.isAutomaticallySelecting = false;
            }
            
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel deltas accumulate across notifications so high-resolution wheels that report
            // less than 120 per message still produce a step once the running total reaches one
            // detent (120), and leftover delta carries into the next message.
            this.wheelDelta += e.Delta;
            // The flag is raised only around the base call so UpButton/DownButton can tell a
            // wheel-driven step from a button click or arrow key; it is cleared afterwards so
            // those other paths step unconditionally.
            this.isWheelSpinning = true;

            base.OnMouseWheel(e);

            this.isWheelSpinning = false;
        }

        public override void UpButton()
        {
            if (this.isWheelSpinning)
            {
                // Below one detent the step is swallowed. Example: two messages of 60 each step
                // once on the second, leaving a total of 0.
                if (this.wheelDelta < oneDetent)
                {
                    return;
                }

                this.wheelDelta -= oneDetent;
            }

            base.UpButton();
        }

        public override void DownButton()
        {
            if (this.isWheelSpinning)
            {
                // Mirror of UpButton for negative deltas: a total of -240 allows two down steps,
                // each adding 120 back.
                if (this.wheelDelta > -oneDetent)
                {
                    return;
                }

                this.wheelDelta += oneDetent;
            }

            base.DownButton();
        }
    }
}
