using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Reflection;

namespace DalleVex.Components
{
    /// <summary>
    /// Editor for the APImageList property. Displays "(none)", the shared ImageManager list
    /// and every image list its container owns in a drop-down control
    /// in which you can select one by clicking on its name.
    /// </summary>
    public class APImageListTypeEditor : System.Drawing.Design.UITypeEditor
    {
        IWindowsFormsEditorService wfeService;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            wfeService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // The drop-down is shown only when the provider is a property grid entry; in any other
            // host the value is returned unchanged.
            if ("System.Windows.Forms.PropertyGridInternal.PropertyDescriptorGridEntry" == provider.GetType().FullName)
            {
                if (wfeService != null)
                {
                    // A new list is built on every edit so it reflects the image lists the
                    // container owns at that moment.
                    MyList m = new MyList(context);
                    // Add event handler for the ListBox
                    m.Click += new System.EventHandler(PropertySelected);
                    // Display the drop down ListBox
                    wfeService.DropDownControl(m);
                    // update value with the item selected.
                    if (m.SelectedItem != null)
                        value = m.SelectedItem.ToString();
                }
            }
            // If the list closes with nothing selected, the value is returned unchanged.
            return value;
        }

        // Event handler to close the ListBox.
        private void PropertySelected(object sender, EventArgs e)
        {
            wfeService.CloseDropDown();
        }

        /// <summary>
        /// Index 0 is always "(none)" and index 1 always "ImageManager"; the constructor selects by
        /// these fixed positions.
        /// </summary>
        private class MyList : ListBox
        {
            public MyList(ITypeDescriptorContext context)
            {
                // Add the data to the listbox
               
                    Items.Add("(none)");
                    Items.Add("ImageManager");
                
                // Only components sited in a container can see sibling ImageList components.
                if (context.Instance is Component && ((Component)context.Instance).Container != null)
                {
                    foreach (IComponent c in ((Component)context.Instance).Container.Components)
                    {
                        if (c is System.Windows.Forms.ImageList)
                            Items.Add(c.Site.Name);
                    }
                }
                ImageList singleImageList = null;
                if (context.Instance is ImageManager)
                    singleImageList = ((ImageManager)context.Instance).ImageList;
                // Only the first matching image-list property decides the initial selection,
                // because of the break below.
                foreach (PropertyInfo p in context.Instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (p.Name == "ImageList" || p.Name == "MenuImageList" || p.Name == "SmallImageList")
                    {
                        ImageList il = p.GetValue(context.Instance, null) as ImageList;
                        if (il != null)
                        {
                            if (il == singleImageList)
                                SelectedIndex = 1;
                            else if (il.Site != null)
                                SelectedItem = il.Site.Name;
                        }
                        else
                            SelectedIndex = 0;
                        break;
                    }
                }
                // Sorting must stay off, or the fixed indexes 0 and 1 would no longer point at
                // "(none)" and "ImageManager".
                Sorted = false;
                BorderStyle = BorderStyle.None;
            }
        }
    }
}
