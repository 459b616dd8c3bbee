/*
 * An operator pass/fail measurement with message text, RTF and an image, button labels, cancel,
 * sound and timeout options, and a run mode. It also has two settings groups, one for a program
 * and one for a text file, each with expected and read-only actual values.
 */
using System.IO.Ports;

namespace DalleVex.API
{
    public interface IPassFailMeasurement : IMeasurement, IMeasurementBase
    {
        string Text { get; set; }
        string RTF { get; set; }
        void LoadImage(string fileName, bool replaceIfExists);
        void ClearImage();
        bool ShowCancel { get; set; }
        bool PlayAlertSound { get; set; }
        bool TimeoutEnabled { get; set; }
        double TimeoutInSeconds { get; set; }
        string PassButtonLabel { get; set; }
        string FailButtonLabel { get; set; }
        PassFailRunMode RunMode { get; set; }

        IPassFailProgramSettings ProgramSettings { get; }
        IPassFailTextFileSettings TextFileSettings { get; }
    }

    /// <summary>
    /// Settings for running a program: command, arguments, working folder and expected output, with
    /// the actual output and completion flag read-only.
    /// </summary>
    public interface IPassFailProgramSettings
    {
        string Command { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        string ExpectedOutput { get; set; }
        string ActualOutput { get; }
        bool RanToCompletion { get; }
    }

    /// <summary>
    /// Settings for a text file: a path and the expected contents, with the actual contents
    /// read-only.
    /// </summary>
    public interface IPassFailTextFileSettings
    {
        string FilePath { get; set; }
        string ExpectedFileContents { get; set; }
        string ActualFileContents { get; }
    }
}
