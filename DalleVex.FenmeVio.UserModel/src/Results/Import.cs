/*
 * Copies an existing file to a new, uniquely named file in the temp folder and clears the copy's
 * read-only attribute. It returns the copy's path, or null when the name is null, empty or does
 * not point to an existing file.
 */
using System;
using System.IO;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal static class Import
    {
        internal static string GetTempFile(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return null;
            // A new GUID in each name keeps the copies of separate calls apart.
            var tmpFile = Path.Combine(Path.GetTempPath(), string.Format("FenmeVio.{0}.{1}",Guid.NewGuid(), Path.GetExtension(file)));
            File.Copy(file, tmpFile, true);
            var fileAttrs = File.GetAttributes(tmpFile);
            // Only the ReadOnly flag is removed. Any other attributes the copy carries over from
            // the source are kept.
            File.SetAttributes(tmpFile, fileAttrs & ~FileAttributes.ReadOnly);
            return tmpFile;
        }
    }
}
