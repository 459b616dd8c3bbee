/*
 * Shows a sorted drop-down list of every HelpContextId value when the property this editor is
 * attached to is edited in a Windows Forms property grid. The nested list shows each entry as its
 * name and number, or only the bracketed name for NoHelp, and preselects the current value.
 * EditValue opens that list through the editor service, which it keeps in a field so the list's
 * click handler can close the drop-down, and then parses the chosen entry's first word back into
 * the enum.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.Components
{
    
    public class HelpContextProviderTypeEditor : UITypeEditor
    {
        private class MyList : ListBox
        {
            public MyList(ITypeDescriptorContext context)
            {
                Sorted = true;
                BorderStyle = BorderStyle.None;
                foreach (HelpContextId type in Enum.GetValues(typeof(HelpContextId)))
                {
                    // A value named Foo with number 12 would appear as "Foo (12)", while NoHelp
                    // appears as "(NoHelp)", so the NoHelp entry's first word is not a bare enum
                    // name.
                    Items.Add((type != HelpContextId.NoHelp) ? string.Format("{0} ({1})", type, (int)type) : string.Format("({0})", type));
                }
                if (context.PropertyDescriptor == null)
                {
                    return;
                }
                var str = context.PropertyDescriptor.GetValue(context.Instance)?.ToString();
                // NoHelp is matched separately because its entry's first word keeps the brackets
                // and would never equal the plain name. Every other entry matches when the text
                // before its first whitespace equals the current value's text.
                if (str == "NoHelp")
                {
                    SelectedItem = string.Format("({0})", HelpContextId.NoHelp);
                }
                else
                {
                    foreach (string item in Items)
                    {
                        var strArray = item.Split(null);
                        if (strArray[0] != str)
                        {
                            continue;
                        }
                        this.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private IWindowsFormsEditorService wfeService;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                wfeService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (wfeService != null)
                {
                    // The drop-down opens only when the provider is the property grid's own grid
                    // entry; any other provider gets the value back unchanged.
                    if (provider.GetType().FullName == "System.Windows.Forms.PropertyGridInternal.PropertyDescriptorGridEntry")
                    {
                        var lb = new MyList(context);
                        lb.Click += PropertySelected;
                        wfeService.DropDownControl(lb);
                        // DropDownControl returns once the drop-down closes. Index 0 is treated as
                        // the NoHelp entry, and any other entry's first word is parsed back with
                        // Enum.Parse.
                        if (lb.SelectedIndex != 0)
                        {
                            var str = lb.SelectedItem.ToString().Split(null);
                            value = Enum.Parse(typeof(HelpContextId), str[0]);
                        }
                        else
                        {
                            value = HelpContextId.NoHelp;
                        }
                    }
                }
            }
            return value;
        }



        void PropertySelected(object sender, EventArgs e)
        {
            wfeService.CloseDropDown();
        }
    }
}
