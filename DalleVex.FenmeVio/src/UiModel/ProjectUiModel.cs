using System;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.API;

namespace DalleVex.FenmeVio.UiModel
{
    #region Project UI Model
    /// <summary>
    /// Model for Project data and UI
    /// </summary>
    internal class ProjectUiModel : IDisposable
    {
        // Member variables
        private readonly MainForm _mainForm;

        // Properties
        /// <summary>
        /// Gets the project attached to this UI.
        /// </summary>
        public ProjectFile Project { get; private set; }

        /// <summary>
        /// Gets the reporting object for the project
        /// </summary>
        public SequenceReport ReportObject { get; private set; }

        // Public Methods
        public ProjectUiModel(ProjectFile project, MainForm mainForm)
        {
            // The report object is built from the project here, so it exists for the whole life of
            // this model until Dispose.
            Project = project;
            ReportObject = new SequenceReport(project);

            _mainForm = mainForm;
        }

        public void ShowSequencePropertiesDialog()
        {
            using (var dialog = new SequencePropertiesDialog(Project))
            {
                // Passing the main form as owner keeps the dialog modal over it; the using block
                // disposes the dialog once it closes.
                dialog.ShowDialog(_mainForm);
            }
        }

        public void Dispose()
        {
            // The null-conditional lets Dispose run twice without throwing, since the second call
            // finds the report already cleared.
            ReportObject?.Dispose();
            ReportObject = null;

            Project = null;
        }
    }
    #endregion
}
