using System.Drawing;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel
{
    // ReSharper disable once StyleCop.SA1649
    // ReSharper disable once UnusedMember.Global
    /// <summary>
    /// Provides convenient access to some common user images.
    /// </summary>
    public static class StaticImages
    {
        /// <summary>
        /// An image of a large red FAIL.
        /// </summary>
        public static readonly Image FailLarge = UserModelResources.FailLarge;

        /// <summary>
        /// An image of a large green PASS.
        /// </summary>
        public static readonly Image PassLarge = UserModelResources.passLarge;
    }
}
