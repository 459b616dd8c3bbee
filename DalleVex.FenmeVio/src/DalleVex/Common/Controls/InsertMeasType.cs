/*
 * Insert position choices: before the selection, after the selection, or at the end.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using System.Windows.Forms;
using Om = DalleVex.Om;

namespace DalleVex.Common.Controls
{
    internal enum InsertMeasType
    {
        BeforeSelection,
        AfterSelection,
        AtEnd
    }
}
