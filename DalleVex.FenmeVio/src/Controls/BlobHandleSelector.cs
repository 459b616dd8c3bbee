using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Chooses one blob of the project (a limit curve, a waveform, ...) by name; where the chosen
    /// handle is kept is up to each selector (a state variable, a field).
    /// </summary>
    internal abstract class BlobHandleSelector
    {
        protected BlobHandleSelector(IEnumerable<BlobType> blobTypes)
        {
            BlobTypes = blobTypes?.ToArray() ?? new BlobType[0];
        }

        /// <summary>The kinds of blobs it chooses among.</summary>
        public IReadOnlyList<BlobType> BlobTypes { get; }

        /// <summary>The chosen blob, or null when none is.</summary>
        public abstract BlobHandle Handle { get; }

        /// <summary>The chosen blob's name (the None text when none is); set to choose another by name.</summary>
        public abstract string SelectedItem { get; set; }

        public abstract event EventHandler SelectedItemChanged;
    }
}
