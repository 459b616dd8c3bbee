/*
 * Exposes a list of instrument modules as a COM-visible, remotable read-only collection, where the
 * count, indexer and enumerator all read the same private list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>The software controlled instrument modules, as <see cref="VersionInfo.Modules"/> hands them to remote callers.</summary>
    [ComVisible(true)]
    public class InstrumentModuleCollection : MarshalByRefObject, IInstrumentModuleCollection
    {
        private readonly List<IInstrumentModule> _modules = new List<IInstrumentModule>();

        public int Count => _modules.Count;

        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the list.
        /// </summary>
        public IInstrumentModule this[int index] => _modules[index];

        public IEnumerator GetEnumerator()
        {
            return _modules.GetEnumerator();
        }
    }
}
