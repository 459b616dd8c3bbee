using System.Windows.Forms.Design;

namespace DalleVex.Components
{
    /// <summary>
    /// This lets the designer place the item on tool strips, context menus and menu strips.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.ContextMenuStrip | ToolStripItemDesignerAvailability.MenuStrip)]
    public class ToolStripSettingNumericUpDown : System.Windows.Forms.ToolStripControlHost
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DalleVex.Components.ToolStripSettingNumericUpDown" /> class.
        /// </summary>
        public ToolStripSettingNumericUpDown() : base(new SettingNumericUpDown())
        {
        }

        /// <summary>
        /// Gets the main numeric up down.
        /// </summary>
        /// <value>The numeric up down.</value>
        public SettingNumericUpDown UpDown => Control as SettingNumericUpDown;
    }
}
