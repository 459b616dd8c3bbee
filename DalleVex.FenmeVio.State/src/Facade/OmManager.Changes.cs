using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>
        /// Applies the changes as one transaction: all of them stand, or, when one fails, none
        /// does and the exception goes on. Each changed kind tells its listeners once, after the
        /// whole list has been applied.
        /// </summary>
        /// <param name="transactionOnly">
        /// True: only the transaction. False: afterwards the engine's follow-up work runs as well
        /// (the instrument is brought to the new state), even when no change altered anything.
        /// </param>
        /// <param name="doUndoAction">
        /// True: when a change fails, the ones applied before it are undone. False: each change
        /// stands on its own (a failing one takes back only itself).
        /// </param>
        public void CommitMultipleChanges(IEnumerable<StatebaseChange> changes, bool transactionOnly = true, bool doUndoAction = true)
        {
            if (changes == null)
                throw new ArgumentNullException(nameof(changes));
            var list = changes.Where(c => c != null).ToList();
            if (doUndoAction)
                ChangeBatch.Commit(list);
            else
                list.ForEach(change => ChangeBatch.Commit(change));
            if (!transactionOnly)
                OnChangesCommitted(list);
        }

        /// <summary>The follow-up work of a commit that is not a transaction only; the instrument's part of the engine supplies it.</summary>
        partial void OnChangesCommitted(IReadOnlyList<StatebaseChange> changes);

        /// <summary>
        /// Groups the changes made until it is disposed (through this engine or by setting kinds)
        /// into one transaction: each is applied at once, and the kinds tell their listeners once,
        /// when the outermost wrapper ends.
        /// </summary>
        public IDisposable MultipleChangeWrapper
        {
            get { return ChangeBatch.Open(); }
        }
    }
}
