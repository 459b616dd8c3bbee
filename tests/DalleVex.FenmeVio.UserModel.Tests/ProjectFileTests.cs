/*
 * Each test builds a fresh project through the user model, acts on it, and checks the result. The
 * first test saves a project with two measurements and one changed setting, renames the path in
 * memory, then reopens the file to show that name, measurement order and setting come from disk.
 * The second test adds a trace style cycle past the defaults and checks that resetting it leaves
 * an earlier cycle's change alone. Both tests get their model from MeasurementRunTests.Started,
 * with Host as the program side. Host answers every UI or device question with a fixed value or
 * does nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Application;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// A project's round trip as the program makes it: the model's new project, a change to its
    /// signal path, Save to an .approjx package, then OpenProjectFile of that package.
    /// </summary>
    public class ProjectFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder named by a
        /// 32-digit GUID with no hyphens, and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "um-projectfile-" + Guid.NewGuid().ToString("N"));

        public ProjectFileTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void NewProjectSavedAndOpenedAgainKeepsItsSignalPath()
        {
            // Both tests give Host the same preferences file in the temp folder.
            var model = MeasurementRunTests.Started(() => new Host(Path.Combine(Path.GetTempPath(), "um-projectfile-preferences.xml")));
            model.TelviRix.CreateNewProject();
            ProjectFile project = model.Project;
            project.GetSignalPath(0).Name = "Round trip";
            // Measurements of two types from the add measurement menu's list, one of them with a changed setting.
            var path = (SignalPathProxy)project.GetSignalPath(0);
            var added = MeasurementGroup.Meters.GetAvailableMeasurements().Where(m => m.Type == MeasurementType.LevelAndGain || m.Type == MeasurementType.ThdN).ToArray();
            // The filter matches on type, so this checks that the menu's list really held both
            // types. With only one type present, the later Single lookup and the type comparison
            // would test less than intended.
            Assert.Equal(2, added.Select(m => m.Type).Distinct().Count());
            // Inserting at index Count appends the new contexts after the ones the new project
            // already has.
            path.SignalPathRecord.Contexts.AddRange(added, path.SignalPathRecord.Contexts.Count);
            ((LevelAndGainContext)path.MeasurementContextItems.Single(i => i.ContextRecord is LevelAndGainContext).ContextRecord).Generator.Ampl.Amplitude[0].Value = 0.125;
            // Type names are captured before saving so the reopened path can be compared in the
            // same order.
            string[] types = path.MeasurementContextItems.Select(i => i.ContextRecord.GetType().Name).ToArray();
            string fileName = Path.Combine(_folder, "roundtrip." + project.FileExtension);

            project.Save(fileName);
            // Renaming after Save means a "Round trip" name on the reopened path can only have
            // come from the file.
            project.GetSignalPath(0).Name = "Changed after saving";
            UserModel.OpenProjectInfo opened = model.OpenProjectFile(fileName, false);

            // A null Error is checked first, because the other assertions read opened.Project.
            Assert.Null(opened.Error);
            Assert.Equal(fileName, opened.Project.FileName);
            var read = (SignalPathProxy)opened.Project.GetSignalPath(0);
            Assert.Equal("Round trip", read.Name);
            Assert.Equal(types, read.MeasurementContextItems.Select(i => i.ContextRecord.GetType().Name));
            Assert.Equal(0.125, ((LevelAndGainContext)read.MeasurementContextItems.Single(i => i.ContextRecord is LevelAndGainContext).ContextRecord).Generator.Ampl.Amplitude[0].Value);
        }

        [Fact]
        public void ResettingACycleAddedPastTheDefaultsGivesItsOwnStylesBackAndLeavesTheOtherCycles()
        {
            // The model is started the same way as in the round trip test, over a new project.
            var model = MeasurementRunTests.Started(() => new Host(Path.Combine(Path.GetTempPath(), "um-projectfile-preferences.xml")));
            model.TelviRix.CreateNewProject();
            IProjectSettings settings = model.TelviRix.ProjectSettings;
            // The cycle added next lands at this index: with N defaults, indexes 0 to N-1 are
            // taken, so the new one is at N.
            int cycle = DefaultStyleCycleCollection.Defaults.Count;
            // The added cycle is built from the styles of default cycle 2.
            model.Project.Statebase.TraceStyleCollection.Add(new TraceStyleList(DefaultStyleCycleCollection.Defaults[2]));
            // Cycle 0 is changed so the test can see whether the reset reaches beyond the cycle it
            // was given.
            settings.SetLineStyle(0, 0, DashStyle.DashDotDot);

            settings.ResetStyles(cycle);

            // Reset only the added cycle; its first trace is expected back at Solid.
            Assert.Equal(DashStyle.Solid, settings.GetLineStyle(cycle, 0));
            Assert.Equal(DashStyle.DashDotDot, settings.GetLineStyle(0, 0));
        }

        /// <summary>The program's host as the model needs it here: preferences in a file, work run at once, no windows.</summary>
        internal sealed class Host : IAPxHostApplication, IAPxAppUiServices, IBlockingActionFactory
        {
            public Host(string preferencesFile) => SystemPreferences = new SystemPreferences(preferencesFile);

            public ISystemPreferences SystemPreferences { get; }
            public IAPxAppUiServices UiServices => this;
            public IBlockingActionFactory BlockingActionFactory => this;

            /// <summary>
            /// The autoCleanup and wpfMessages flags are not used; each overload passes the action,
            /// and its graphs or null, to BlockingAction.
            /// </summary>
            public BlockingAction CreateBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoCleanup = true) => new BlockingAction(action, null);
            public BlockingAction CreateBlockingAction(IGraph[] graps, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false) => new BlockingAction(action, graps);
            public BlockingAction CreateBlockingSequenceAction(Action<MeasurementProgressEventHandler> action) => new BlockingAction(action, null);

            public void DoExceptionReport(APException ex, bool isWarning, string details, bool forceThrowException = false)
            {
                // Warnings are dropped unless forceThrowException is set, and errors are rethrown,
                // so a failure reported through the UI services makes the test fail.
                if (!isWarning || forceThrowException)
                    throw ex;
            }

            public void Maximize() { }
            public void Minimize() { }
            public void Restore() { }
            public int Width { get; set; }
            public int Height { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public bool UserVisibleValue { get; set; }
            public bool IsNavigatorVisible { get; set; }
            public void Exit() { }
            public bool TryCloseProject() => true;
            public event CancelEventHandler OnAppClosing { add { } remove { } }
            public void RequestCancelCurrentOperation() { }
            public void PasteFromClipboard() { }
            public void ConvertDocxFile(ProjectFile project, BlobHandle custReport, OmManager.ProjectConversionLogMessageHandler logMessage, int projectFileVersion, bool convertTags) { }
            public string GetBluetoothDeviceAddress() => null;
            public bool ConnectAsioDevice() => false;
            public ISelectedBluetoothDeviceInfo SelectBluetoothDevice(string currentAddr) => null;
            public void ExecShellStep(ShellStepKind shellStep) { }
            public void ExportResultFromSequence(string fileName, ResultKindBase result, ExportResultValues state, MeasurementProgressEventHandler progress) { }
            public void ImportResultInSequence(string fileName, string notes, ResultKindBase result, MeasurementProgressEventHandler progress) { }
            public void ImportLimitsInSequence(ImportLimitsDataStepKind.ImportLimitDataInfo info, MeasurementProgressEventHandler progress) { }

            public bool IsInARemoteCall => false;
            public IClipboardOperations ClipboardOperations => null;
            public string ApplicationFullVersion => "1.0";
            public string ApplicationFullyQualifiedFileName => "FenmeVio.exe";
            public string ApplicationName => "FenmeVio";
            public string GetTextAsRtf(string text, bool isRtf = false, bool useNewFormat = false) => text;
            public string GetRtfAsText(string rtf, bool useNewFormat = false) => rtf;
            public Image GetImageFromStream(Stream stream) => null;
            public Size GetTextSize(string text, Font font) => Size.Empty;
            public string GetBetaOrDemoMessage() => string.Empty;
            public void AddImageDataToReportPackage(string imageId, byte[] imageData, string imgFormat) { }
            public void RemoveImageDataFromReportPackage(string imageId) { }
            public bool HandleBlobExistsExceptionAndDoReplaceIfRequested(BlobHandleExistsException blobEx, string fileName) => false;
            /// <summary>
            /// Prompts answer with a null response and the enum's default value, so no dialog
            /// result is ever chosen.
            /// </summary>
            public TelviRixDialogResult ShowInputPrompt(string title, string message, out string userResponse) { userResponse = null; return default(TelviRixDialogResult); }
            public TelviRixDialogResult ShowInputPrompt(InputStepKind step, out string userResponse) { userResponse = null; return default(TelviRixDialogResult); }
            public TelviRixDialogResult ShowPrompt(PromptStepKindBase step, MeasurementProgressEventHandler progress) => default(TelviRixDialogResult);
            public void ForceFocus() { }
        }
    }
}
