/*
 * Exposes a blob-handle state variable as a text setting. Reading gives the handle's name, or an
 * empty string when no handle is set. Writing searches the store's blobs of the variable's own
 * item types and assigns the first one whose name matches. Value and Values both read and write
 * through Text. A batched change is recorded as a ScalarChange of the variable.
 */
using System.Linq;
using System.Collections.Generic;
using DalleVex.CustomProcessing;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal class BlobHandleSetting : Setting, IBlobHandleSetting
    {
        /// <summary>
        /// The same variable handed to the base constructor, kept here with its scalar-kind type so
        /// the Text accessors and ItemTypes can reach Value and ItemTypes.
        /// </summary>
        private readonly IProjectItemScalarKind _blobVar;

        public BlobHandleSetting(IProjectItemScalarKind blobVar) 
            : base(blobVar)
        {
            _blobVar = blobVar;
        }

        public override string Text
        {
            get { return InvokeServices.DoInvoke(() =>{var bh = _blobVar.Value; return bh == null ? string.Empty : bh.Name;}); }
            set { InvokeServices.DoInvoke(() =>
                                              {
                                                  // The search stops at the first blob that matches
                                                  // the name. If no blob matches, the variable keeps
                                                  // its old value, so an unknown name is ignored
                                                  // without an error.
                                                  foreach (var blob in BlobStore.Instance.GetBlobsOfType(_blobVar.ItemTypes.ToArray()))
                                                  {
                                                      if (blob.MatchesName(value))
                                                      {
                                                          _blobVar.Value = blob;
                                                          break;
                                                      }
                                                  }
                                              }); }
        }

        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            // The `as` cast turns a newValue that is not a BlobHandle into a change that sets the
            // variable to null.
            changes.Add(new ScalarChange(_blobVar, newValue as BlobHandle));
        }

        public override string[] Values
        {
            get
            {
                return new [] {Text};
            }
        }

        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }

        public string FileFilter
        {
            get { return string.Empty; }
        }

        public IEnumerable<BlobType> ItemTypes
        {
            get { return _blobVar.ItemTypes; }
        }
    }
}
