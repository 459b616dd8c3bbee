using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.Components
{
    /// <summary>
    /// Gives controls a help topic: F1 on a control, or a call to <see cref="ShowHelp(Control, HelpContextId?)"/>,
    /// opens the help file at the topic of the control's context id, or of its nearest parent's that
    /// has one; the table of contents where none has. The ids of all providers are kept together, so
    /// a provider can show the help of a control that another one set up (a tab host for its pages).
    /// </summary>
    [ProvideProperty("ContextId", typeof(Control))]
    public class HelpContextProvider : Component, IExtenderProvider
    {
        private const string HelpFileName = "FenmeVio";

        private static readonly ConditionalWeakTable<object, object> ContextIds = new ConditionalWeakTable<object, object>();

        public HelpContextProvider()
        {
        }

        public HelpContextProvider(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The model of the instrument in use; a help file of its own beside the program is preferred.</summary>
        public static HwModel? HwModel { get; set; }

        /// <summary>When set (command line -HELPCONTEXT), each help request first shows its context id and name.</summary>
        public static bool ShowHelpToolEnabled { get; set; }

        /// <summary>A help file that this provider's controls use instead of the program's (e.g. a custom measurement's).</summary>
        public string CustomHelpFile { get; set; }

        /// <summary>The help file that this provider opens.</summary>
        public string HelpFile => string.IsNullOrEmpty(CustomHelpFile) ? DefaultHelpFile : CustomHelpFile;

        /// <summary>The program's help file: FenmeVio.{model}.chm beside the program when there is one, else FenmeVio.chm.</summary>
        public static string DefaultHelpFile
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                if (HwModel.HasValue)
                {
                    string modelFile = Path.Combine(folder, HelpFileName + "." + HwModel.Value + ".chm");
                    if (File.Exists(modelFile))
                    {
                        return modelFile;
                    }
                }
                return Path.Combine(folder, HelpFileName + ".chm");
            }
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        [DefaultValue(HelpContextId.NoHelp)]
        [Editor(typeof(HelpContextProviderTypeEditor), typeof(UITypeEditor))]
        public HelpContextId GetContextId(object component)
        {
            return ContextIds.TryGetValue(component, out object id) ? (HelpContextId)id : HelpContextId.NoHelp;
        }

        /// <summary>Gives a control (or another part of a window, such as a grid's header) its topic; a control shows it on F1.</summary>
        public void SetContextId(object component, HelpContextId contextId)
        {
            bool known = ContextIds.TryGetValue(component, out _);
            ContextIds.Remove(component);
            ContextIds.Add(component, contextId);
            if (!known && component is Control control)
            {
                control.HelpRequested += OnHelpRequested;
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp((Control)sender);
            hlpevent.Handled = true;
        }

        /// <summary>Opens the help at the given topic, or at the topic of the control (or its nearest parent) when none is given.</summary>
        public void ShowHelp(Control control, HelpContextId? helpContextId = null)
        {
            HelpContextId id = helpContextId ?? FindContextId(control);
            ShowHelp(control, HelpFile, id, control?.Name);
        }

        /// <summary>Opens the program's help at a topic (for views that have no WinForms control).</summary>
        public static void ShowHelp(HelpContextId helpContextId, string contextName)
        {
            ShowHelp(null, DefaultHelpFile, helpContextId, contextName);
        }

        private static HelpContextId FindContextId(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                if (ContextIds.TryGetValue(c, out object id) && (HelpContextId)id != HelpContextId.NoHelp)
                {
                    return (HelpContextId)id;
                }
            }
            return HelpContextId.NoHelp;
        }

        private static void ShowHelp(Control parent, string helpFile, HelpContextId id, string contextName)
        {
            if (ShowHelpToolEnabled)
            {
                MessageBox.Show(parent, string.Format("Help context: {0} ({1})\nControl: {2}\nHelp file: {3}", id, (int)id, contextName, helpFile), "Help context");
            }
            if (!File.Exists(helpFile))
            {
                MessageBox.Show(parent, "The help file was not found: " + helpFile, "Help", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            if (id == HelpContextId.NoHelp)
            {
                Help.ShowHelp(parent, helpFile, HelpNavigator.TableOfContents);
            }
            else
            {
                Help.ShowHelp(parent, helpFile, HelpNavigator.TopicId, ((int)id).ToString());
            }
        }
    }
}
