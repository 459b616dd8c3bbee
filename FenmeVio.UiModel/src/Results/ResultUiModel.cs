using FenmeVio.UiModel.Common;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;

namespace FenmeVio.UiModel.Results
{
    /// <summary>
    ///     Defines the class for managing a <see cref="ResultBase" />.
    /// </summary>
    public class ResultUiModel : DisposableNotifiableBase
    {
        /// <summary>Initialize a new instance of <see cref="ResultUiModel" />.</summary>
        /// <param name="result">A <see cref="ResultBase" />.</param>
        public ResultUiModel(ResultBase result)
        {
            // Null is rejected here, but Name still guards with ?. because Dispose sets Result to
            // null.
            Result = result ?? throw new System.ArgumentNullException(nameof(result));
        }

        /// <summary>Gets the result name.</summary>
        public string Name => InvokeServices.DoInvoke(() => Result?.Name);

        /// <summary>Gets a <see cref="ResultBase" />.</summary>
        public ResultBase Result { get; private set; }

        /// <summary>Called when the instance is disposed.</summary>
        /// <param name="disposing">True when Dispose is explicitly called, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            Result = null;

            base.Dispose(disposing);
        }

        /// <summary>Gets a string representation of the result.</summary>
        /// <returns>A string representation of the result.</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
