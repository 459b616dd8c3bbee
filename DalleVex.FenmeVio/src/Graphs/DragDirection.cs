/*
 * The axes a drag may move along: none, horizontal, vertical, or all.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using Om = DalleVex.Om;

namespace DalleVex.FenmeVio.Graphs
{
    internal enum DragDirection
    {
        None,
        Horizontal,
        Vertical,
        All
    };
}
