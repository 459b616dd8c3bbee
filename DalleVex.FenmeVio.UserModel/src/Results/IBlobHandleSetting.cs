/*
 * Describes a setting that is at once a string setting and a list setting, and adds the sequence
 * of blob types its items may hold.
 */
using System.Collections.Generic;

using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase;
using System.Collections;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public interface IBlobHandleSetting : IStringSetting, IListSetting, ISetting, IBaseSetting
    {
        IEnumerable<BlobType> ItemTypes { get; }
    }
}
