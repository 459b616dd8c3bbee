using DalleVex.Common;
namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        /// <summary>
        /// get/set whether interplation of the graph data is enabled
        /// </summary>
        public virtual bool InterplationOn
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The live config value is read, unlike InterpolationMode, which holds the
                    // value from construction.
                    return _dataconfig.InterpolationOn.Value;
                });
            }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // The returned value is discarded. The function form is used only for the
                    // assignment.
                    return _dataconfig.InterpolationOn.Value = value;
                });
            }
        }

        /// <summary>
        /// returns true when interpolation is active for this result
        /// </summary>
        internal bool IsInterpolated()
        {
            // Reads the config directly, without going through DoInvoke.
            return _dataconfig.InterpolationOn.Value;
        }
    }
}
