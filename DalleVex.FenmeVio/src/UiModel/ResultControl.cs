/*
 * Enumerations naming result control kinds, from combos and check boxes to labeled and plain
 * controls, plus the single result button type.
 */
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using Om = DalleVex.Om;

namespace DalleVex.FenmeVio.UiModel
{
    internal enum ResultControlButtonType
    {
        DerivedResultProperties
    }

    internal enum ResultControlType
    {
        ComboBox,
        CheckBox,
        OutputChannelCombo,
        InputChannelCombo,
        RadioGroup,
        Button,
        NumericUpDown,
        ControlWithLabel,
        SplitButton,
        BoolArrayChooser,
        Control
    }
}
