// Stand-in for DataDynamics ActiveReports: the sections of a report (report/page header and footer, group header
// and footer, detail) and the control collection each holds.
using System;
using System.Collections.ObjectModel;

namespace DataDynamics.ActiveReports
{
    /// <summary>The controls of a section, found by name.</summary>
    public class ControlCollection : Collection<ARControl>
    {
        readonly Section owner;
        internal ControlCollection(Section owner) { this.owner = owner; }

        public ARControl this[string name]
        {
            get
            {
                foreach (ARControl c in this)
                    if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                        return c;
                return null;
            }
        }

        public void AddRange(ARControl[] controls)
        {
            foreach (ARControl c in controls)
                Add(c);
        }

        /// <summary>A control belongs to one section: adding it here takes it out of the one it was in.</summary>
        protected override void InsertItem(int index, ARControl item)
        {
            if (item.Parent == owner && Contains(item))
                return;
            item.Parent?.Controls.Remove(item);
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }

    /// <summary>
    /// A band of the report, Height inches tall, printed as a block of its controls. Format is raised each time it
    /// prints, after its controls were filled from the current record.
    /// </summary>
    public abstract class Section
    {
        protected Section()
        {
            Controls = new ControlCollection(this);
        }

        public string Name { get; set; }
        public float Height { get; set; }
        public ControlCollection Controls { get; }
        public bool Visible { get; set; } = true;
        /// <summary>The section grows to fit controls that grew.</summary>
        public bool CanGrow { get; set; } = true;
        /// <summary>The section shrinks to the bottom of its lowest control.</summary>
        public bool CanShrink { get; set; }
        /// <summary>The section is not split across pages unless it is taller than a page.</summary>
        public bool KeepTogether { get; set; }
        public NewPage NewPage { get; set; }

        public event EventHandler Format;

        internal ActiveReport Report { get; set; }

        internal void OnFormat() => Format?.Invoke(this, EventArgs.Empty);
    }

    public class ReportHeader : Section { }
    public class ReportFooter : Section { }
    public class PageHeader : Section { }
    public class PageFooter : Section { }

    public class Detail : Section
    {
        public float ColumnSpacing { get; set; }
    }

    /// <summary>Starts a group: printed before the first record and again whenever the value of DataField changes.</summary>
    public class GroupHeader : Section
    {
        public string DataField { get; set; }
        public RepeatStyle RepeatStyle { get; set; }
    }

    /// <summary>Ends the group of the header at the same depth: printed after the group's last record.</summary>
    public class GroupFooter : Section { }
}
