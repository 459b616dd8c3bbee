/*
 * Stands in for the property grid so that APImageListTypeEditor.EditValue can run without a form.
 * One object is both the editor's context and its drop-down service. Its DropDownControl hands the
 * editor's list to a Pick action that the test sets, in place of a user's choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.PropertyGridInternal;
using Xunit;

namespace System.Windows.Forms.PropertyGridInternal
{
    /// <summary>A property grid entry editing a component's value, with a drop-down that the user picks from or closes.</summary>
    internal class PropertyDescriptorGridEntry : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        public object Instance { get; set; }
        public Action<ListBox> Pick { get; set; }

        public IContainer Container => null;
        public PropertyDescriptor PropertyDescriptor => null;
        public bool OnComponentChanging() => true;
        public void OnComponentChanged() { }
        /// <summary>
        /// Only the drop-down service is offered, and it is this object, so the editor's drop-down
        /// reaches Pick.
        /// </summary>
        public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;

        /// <summary>
        /// Pick runs synchronously, so the selection it makes is set before the editor reads the
        /// list.
        /// </summary>
        public void DropDownControl(Control control) => Pick((ListBox)control);
        public void CloseDropDown() { }
        public DialogResult ShowDialog(Form dialog) => DialogResult.None;
    }
}

namespace DalleVex.Components.Tests
{
    public class APImageListTypeEditorTests
    {
        /// <summary>A component that made its own image list, which no designer sited.</summary>
        private class ComponentWithOwnImageList : Component
        {
            public ImageList ImageList { get; set; } = new ImageList();
        }

        [Fact]
        public void ThePickedListIsTheNewValueAndClosingWithoutAPickKeepsTheValue()
        {
            var editor = new APImageListTypeEditor();
            var entry = new PropertyDescriptorGridEntry { Instance = new Component() };

            entry.Pick = list => list.SelectedIndex = 1;
            // The list item at index 1 is the one returned as "ImageManager".
            Assert.Equal("ImageManager", editor.EditValue(entry, entry, "(none)"));

            entry.Pick = list => { };
            // When Pick selects nothing, the editor returns the value it was given.
            Assert.Equal("ImageManager", editor.EditValue(entry, entry, "ImageManager"));

            entry.Instance = new ComponentWithOwnImageList();
            // For this component, whose image list it made itself, an empty value comes back
            // unchanged.
            Assert.Equal("", editor.EditValue(entry, entry, ""));
        }
    }
}
