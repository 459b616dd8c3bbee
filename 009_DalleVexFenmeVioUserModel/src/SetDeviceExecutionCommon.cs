using System.Reactive.Linq;

using DalleVex.Core;
using DalleVex.Core.Services.Platform;
using DalleVex.Core.Services.AppSpecific;
using DalleVex.Core.Serialization;
using DalleVex.API;
using DalleVex.API2;
using DalleVex.Common;
using DalleVex.FenmeVio.State.State;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
}
