using DalleVex.Core;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
}
