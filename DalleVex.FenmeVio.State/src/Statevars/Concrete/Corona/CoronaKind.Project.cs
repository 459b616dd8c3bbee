using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The project's lock (production test) and variables.</summary>
    public partial class CoronaKind
    {
        /// <summary>The hash of the password the project was locked with (empty when it was never locked).</summary>
        public StringKind ProjectPasswordHash { get; } = new StringKind("ProjectPasswordHash");

        public UserVariableCollectionKind UserVariables { get; } = new UserVariableCollectionKind();

        /// <summary>
        /// Whether another project may be opened: not while a locked project runs as a production
        /// test, nor while the sequence runs. Its value is unused; listeners follow its activity.
        /// </summary>
        [RunningState]
        public BoolKind CanSwitchProjects { get; } = new BoolKind("CanSwitchProjects", true);

        private void InitializeProjectRules()
        {
            CanSwitchProjects.SetActiveRule(ActiveRuleType.Normal,
                () => !(ProjectLocked.Value && Sequencer.ProductionTestMode.Value) && !Sequencer.SequenceRunning.Value,
                ProjectLocked, Sequencer.ProductionTestMode, Sequencer.SequenceRunning);
        }

        /// <summary>
        /// Locks the project against edits with a password; with <paramref name="productionTest"/>
        /// the project runs as a production test, with or without the application window.
        /// </summary>
        public void LockProject(string password, bool productionTest, bool showApplicationWindow)
        {
            ChangeBatch.Commit(
                new ScalarChange(ProjectPasswordHash, HashPassword(password)),
                new ScalarChange(Sequencer.ProductionTestMode, productionTest),
                new ScalarChange(Sequencer.ShowAppWindow, showApplicationWindow),
                new ScalarChange(ProjectLocked, true));
        }

        /// <summary>Unlocks the project; a wrong password is refused (UnlockProjectPasswordError) and the project stays locked.</summary>
        public void UnlockProject(string password)
        {
            if (!ProjectLocked.Value)
                return;
            CheckPassword(password, APError.UnlockProjectPasswordError);
            ChangeBatch.Commit(new ScalarChange(ProjectLocked, false));
        }

        /// <summary>Throws <paramref name="error"/> unless <paramref name="password"/> is the one the project was locked with.</summary>
        public void CheckPassword(string password, APError error)
        {
            if (!string.Equals(HashPassword(password), ProjectPasswordHash.Value, StringComparison.Ordinal))
                throw ApiExtensions.MakeException(error);
        }

        private static string HashPassword(string password)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }
    }
}
