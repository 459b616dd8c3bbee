using DalleVex.API;
using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a graticule drop down menu.
    /// </summary>
    internal class GraticuleMenu : ToolStripMenuItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraticuleMenu" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public GraticuleMenu(string text)
            : base(text)
        {
            foreach (object grat in Enum.GetValues(typeof(Graticule)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(grat.ToString()) { Tag = grat };
                DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Occurs when the graticule changes.
        /// </summary>
        public event EventHandler GraticuleChanged;

        /// <inheritdoc />
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);

            if (GraticuleChanged != null)
            {
                // The sender is the Graticule enum value from the item's Tag, not the menu;
                // handlers must cast it.
                GraticuleChanged(e.ClickedItem.Tag, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks the item that matches the specified graticule.
        /// </summary>
        /// <param name="grat">The graticule.</param>
        public void CheckSelected(Graticule grat)
        {
            foreach (ToolStripMenuItem tsItem in DropDownItems)
            {
                // Every item must carry a Graticule Tag; another item type would fail the cast.
                tsItem.Checked = (Graticule)tsItem.Tag == grat;
            }
        }
    }
}
