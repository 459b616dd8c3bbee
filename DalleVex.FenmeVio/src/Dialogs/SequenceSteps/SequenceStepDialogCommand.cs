/*
 * The commands a sequence step dialog can issue: OK, cancel, help, or browse for a file.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal enum SequenceStepDialogCommand
    {
        Ok,
        Cancel,
        Help,
        BrowseForFile
    }
}
