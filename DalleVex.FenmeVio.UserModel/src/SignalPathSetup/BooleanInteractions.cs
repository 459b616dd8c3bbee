using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
}
