using System.Windows.Forms;

namespace DalleVex.Components
{
    /// <summary>The program's combo box, the base of the combo boxes that show a setting (SettingComboBox).</summary>
    public class APComboBox : ComboBox
    {
    }
}
