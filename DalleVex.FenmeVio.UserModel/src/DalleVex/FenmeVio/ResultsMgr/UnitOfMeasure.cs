using DalleVex.Core;

namespace DalleVex.FenmeVio.ResultsMgr
{
}
