using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    //! DO NOT REMOVE OR CHANGE VALUE
    /// <summary>
    /// This enumeration is used to configure the type of computed result.
    /// </summary>
    public enum CustomComputeType
    {
        /// <summary>
        /// The member order sets the underlying values 0, 1 and 2; reordering changes their
        /// meaning.
        /// </summary>
        Scalar, Xy, DataTable
    }

    /// <summary>
    /// Implementers reset their tracked change state, which fits IsChanging reporting changes since
    /// the last compute loop.
    /// </summary>
    public interface IClearChanges
    {
        void ClearChanges();
    }
}
