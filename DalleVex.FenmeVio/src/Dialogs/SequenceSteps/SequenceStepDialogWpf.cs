using System.Windows;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>
    /// The WPF window of a sequence step dialog. Its DataContext is the step's
    /// SequenceStepDialogModel, whose commands come back here: OK and Cancel close the window with
    /// true and false, Help opens the step's help topic, BrowseForFile asks for a file (FileName).
    /// </summary>
    internal class SequenceStepDialogWpf : Window
    {
        public SequenceStepDialogWpf()
        {
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        /// <summary>The file last chosen through BrowseForFile; null until one is chosen.</summary>
        public string FileName { get; private set; }

        public void ExecuteCommand(SequenceStepDialogCommand command)
        {
            var model = DataContext as SequenceStepDialogModel;
            switch (command)
            {
                case SequenceStepDialogCommand.Ok:
                    DialogResult = true;
                    break;
                case SequenceStepDialogCommand.Cancel:
                    DialogResult = false;
                    break;
                case SequenceStepDialogCommand.Help:
                    if (model != null)
                    {
                        HelpContextProvider.ShowHelp(model.HelpId, model.StepTitle);
                    }
                    break;
                case SequenceStepDialogCommand.BrowseForFile:
                    var dialog = new Microsoft.Win32.OpenFileDialog { FileName = FileName ?? string.Empty };
                    if (dialog.ShowDialog(this) == true)
                    {
                        FileName = dialog.FileName;
                    }
                    break;
            }
        }
    }
}
