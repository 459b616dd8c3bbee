/*
 * Presents a custom result file name, held in a read-only string variable, as a string setting.
 * Reading returns the variable's value. Writing passes the name to the supplied callback, and an
 * APException from that callback is handed to ErrorService instead of being thrown to the caller.
 * Text, Values and Value all use this same read and write path. FileFilter comes from the
 * CSV-or-XLSX resource string.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal partial class CustomResultFileSetting : Setting, IStringSetting
    {
        /// <summary>
        /// The variable is read-only, so the file name can only change through _setFileName.
        /// </summary>
        private readonly IStringKind_ReadOnly _var;
        private readonly Action<string> _setFileName;

        public CustomResultFileSetting(IStringKind_ReadOnly fileVar, Action<string> setFileName)
            : base(fileVar)
        {
            _var = fileVar;
            _setFileName = setFileName;
        }

        public override string Text
        {
            get { return Value; }
            set { Value = value; }
        }

        public override string[] Values
        {
            get { return new[]{Text}; }
        }

        public string Value
        {
            get { return InvokeServices.DoInvoke(() => _var.Value); }
            set { InvokeServices.DoInvoke(() => { try
                                                      {
                                                          // Only APException is caught here; any other
                                                          // exception from the callback reaches the caller.
                                                          _setFileName(value);
                                                      }
                                                      catch (APException e)
                                                      {
                                                          ErrorService.ReportError(e, false);
                                                      }}); }
        }

        /// <summary>
        /// The file is set through the callback, which checks it, and not as a change of the
        /// read-only variable: a batch that holds this setting sets the file at once.
        /// </summary>
        protected override void AddStatebaseChange(object newValue, System.Collections.Generic.IList<StatebaseChange> changes)
        {
            // A name equal to the current one does not call the callback again. A newValue that is
            // not a string makes the cast throw.
            if (!Equals(Value, newValue))
                Value = (string)newValue;
        }

        public string FileFilter
        {
            get { return ResourceService.GetString(DalleVex.FenmeVio.State.FileFilter.CsvOrXlsx); }
        }
    }
}
