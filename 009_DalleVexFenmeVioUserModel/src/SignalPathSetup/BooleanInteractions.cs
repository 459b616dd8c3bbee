using DalleVex.FenmeVio.State.State;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
}
