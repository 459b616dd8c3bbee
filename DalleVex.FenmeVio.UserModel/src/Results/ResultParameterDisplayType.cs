/*
 * A flags enum, so values combine: 3 means both user interface and report.
 */
using System;
using DalleVex.API;
using DalleVex.Common;


namespace DalleVex.FenmeVio.UserModel.Results
{
    [Flags]
    public enum ResultParameterDisplayType
    {
        None = 0,
        UserInterface = 1,
        Report = 2,
    }
}
