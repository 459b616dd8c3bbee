/*
 * Hands over curve data, axis units, log flags and a function that prompts for a name.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using System;
    using Core;
    using Om.Common;

    public delegate void CommitEqCurveChangesDelegate(OmDataArray data, Unit xUnit, Unit yUnit, bool xLog, bool yLog, Func<string, string> promptForEqName);
}
