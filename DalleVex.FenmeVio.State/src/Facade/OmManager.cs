using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Facade
{
    /// <summary>
    /// The state engine of the program: it owns the state tree of the open project
    /// (<see cref="Statebase"/>), commits changes to it as transactions, and reads and writes it
    /// in the project file. There is one, made by <see cref="Initialize"/> at start.
    /// <para>
    /// The class is written in partial files by subject (changes, the active context, blobs,
    /// serialization, variables; the instrument in its own).
    /// </para>
    /// </summary>
    public sealed partial class OmManager
    {
        private OmManager(ISystemPreferences preferences)
        {
            Preferences = preferences;
            Statebase = new CoronaKind();
            ChangeBatch.Completed += OnBatchCompleted;
            ShowActiveMeasurementOfProject();
        }

        public static OmManager Instance { get; private set; }

        /// <summary>
        /// Makes the state engine with an empty project. Called once at start; a second call
        /// replaces the engine (and its project) by a new one.
        /// </summary>
        public static void Initialize(ISystemPreferences preferences)
        {
            if (Instance != null)
            {
                ChangeBatch.Completed -= Instance.OnBatchCompleted;
                Instance.Statebase.Dispose();
            }
            Instance = new OmManager(preferences);
        }

        /// <summary>The preferences the engine was started with.</summary>
        public ISystemPreferences Preferences { get; }

        /// <summary>The root of the state tree of the open project.</summary>
        public CoronaKind Statebase { get; private set; }

        /// <summary>A warning for the user that the engine found while it worked (e.g. a setting it had to change).</summary>
        public event Action<APError> ReportWarning;

        internal void RaiseWarning(APError warning)
        {
            ReportWarning?.Invoke(warning);
        }
    }
}
