using DalleVex.Core;
using DalleVex.Core.Services.AppSpecific;

namespace DalleVex.FenmeVio.ResultsMgr
{
}
