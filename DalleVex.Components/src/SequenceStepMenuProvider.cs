/*
 * Lets the Windows Forms designer tag each ToolStripItem with a SequenceStepType and checks which
 * step types the tagged items cover. SequenceStepMenuProvider keeps the tags in a dictionary keyed
 * by item. The ProvideProperty attribute exposes the GetStepType/SetStepType pair as a StepType
 * property, and SequenceStepTypeEditor supplies the property grid drop-down for choosing its
 * value. Once the tags are set, HasSequenceStep and SequenceStepsNotProvided query the collected
 * values.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Facade;

namespace DalleVex.Components
{
    [ProvideProperty("StepType", typeof(ToolStripItem))]
    public class SequenceStepMenuProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// Several items may carry the same step type, and setting an item again overwrites its
        /// earlier entry.
        /// </summary>
        private readonly Dictionary<ToolStripItem, SequenceStepType> _stepTypes = new Dictionary<ToolStripItem, SequenceStepType>();

        public SequenceStepMenuProvider(IContainer components)
        {
            // Adding itself to the container ties this provider's disposal to the container's.
            components.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is ToolStripItem;
        }

        public void SetStepType(ToolStripItem extendee, SequenceStepType type)
        {
            _stepTypes[extendee] = type;
        }

        [Editor(typeof(SequenceStepTypeEditor), typeof(UITypeEditor))]
        public SequenceStepType GetStepType(ToolStripItem extendee)
        {
            SequenceStepType type;
            // An item that was never set, or a null item, reads as SequenceStepType.Invalid rather
            // than throwing.
            return extendee != null && _stepTypes.TryGetValue(extendee, out type) ? type : SequenceStepType.Invalid;
        }

        public bool HasSequenceStep(SequenceStepType stepType)
        {
            return _stepTypes.ContainsValue(stepType);
        }

        protected override void Dispose(bool disposing)
        {
            _stepTypes.Clear();
            base.Dispose(disposing);
        }

        public string SequenceStepsNotProvided()
        {
            var stringBuilder = new StringBuilder();
            foreach (SequenceStepType stepType in Enum.GetValues(typeof(SequenceStepType)))
            {
                // A type is reported only if CanAddStep allows it and no item carries it, with one
                // "Missing ... in add step menu" line each. When every such type is covered, the
                // result is an empty string.
                if (_stepTypes.ContainsValue(stepType) || !stepType.CanAddStep())
                {
                    continue;
                }
                stringBuilder.AppendLine(String.Format("Missing {0} in add step menu", stepType));
            }
            return stringBuilder.ToString();

        }
    }

    public class SequenceStepTypeEditor : UITypeEditor
    {
        private class SequenceStepList : ListBox
        {
            public SequenceStepList(ITypeDescriptorContext context)
            {
                Sorted = true;
                BorderStyle = BorderStyle.None;
                foreach (SequenceStepType type in Enum.GetValues(typeof(SequenceStepType)))
                {
                    Items.Add(type);
                }
                // The current value comes back boxed like the list items, so Equals matches on
                // both enum type and value.
                object valueBeingEdited = context.PropertyDescriptor.GetValue(context.Instance);
                foreach (object item in this.Items)
                {
                    if (!Equals(valueBeingEdited, item))
                    {
                        continue;
                    }
                    this.SelectedItem = item;
                    break;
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
                    if (provider.GetType().FullName == "System.Windows.Forms.PropertyGridInternal.PropertyDescriptorGridEntry")
                    {
                        var lb = new SequenceStepList(context);
                        lb.Click += PropertySelected;
                        wfeService.DropDownControl(lb);
                        // The selected item is returned as the new value without parsing, because
                        // the list entries are the enum values themselves.
                        value = lb.SelectedItem;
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
