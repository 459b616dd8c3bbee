/*
 * Exposes a wrapped collection of user-evaluation steps to COM clients. Count, indexing and Add go
 * straight to the inner API collection, and every step it returns is handed out inside a fresh
 * UserEvaluationOfResultStep wrapper.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class UserEvaluationOfResultStepCollection : IEnumerable
    {
        internal API.IUserEvaluationOfResultStepCollection Instance { get; }


        internal UserEvaluationOfResultStepCollection(API.IUserEvaluationOfResultStepCollection instance)
        {
            this.Instance = instance;
        }

        public int Count { get { return this.Instance.Count; } }

        /// <summary>
        /// Each read builds a new wrapper, so two reads of the same index give distinct objects
        /// over the same underlying step. Any range check on index is left to the inner collection.
        /// </summary>
        public UserEvaluationOfResultStep this[int index] { get { return new UserEvaluationOfResultStep(this.Instance[index]); } }

        public UserEvaluationOfResultStep Add()
        {
            return new UserEvaluationOfResultStep(this.Instance.Add());
        }




        public IEnumerator GetEnumerator()
        {
            // Enumerates the underlying collection by index, so a foreach over this object yields
            // UserEvaluationOfResultStep wrappers, as the indexer does.
            for (int i = 0; i < this.Instance.Count; i++)
            {
                // The loop re-reads Instance.Count before each step, so a step added through Add
                // while enumerating is also reached.
                yield return new UserEvaluationOfResultStep(this.Instance[i]);
            }
        }
    }
}
