/*
 * Holds a fixed pair of input settings, built once in the constructor and reached either by index
 * or by enumeration in position order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The inputs of a signal path setup, by position.</summary>
    public class InputSettingsArrayKind : ContainerKind, IArrayLookupKind<SignalPathInputConnectorSettingsKind>, IEnumerable<SignalPathInputConnectorSettingsKind>
    {
        /// <summary>How many inputs a signal path has.</summary>
        public const int InputCount = 2;

        /// <summary>
        /// Each entry is made with its own position and added as a child, so entry i always stands
        /// for input i.
        /// </summary>
        private readonly SignalPathInputConnectorSettingsKind[] _inputs = new SignalPathInputConnectorSettingsKind[InputCount];

        public InputSettingsArrayKind()
            : base("InputSettings")
        {
            for (int i = 0; i < InputCount; i++)
                _inputs[i] = Add(new SignalPathInputConnectorSettingsKind(i));
        }

        public int Length
        {
            get { return InputCount; }
        }

        /// <summary>
        /// An index outside 0 to InputCount − 1 throws IndexOutOfRangeException from the array.
        /// </summary>
        public SignalPathInputConnectorSettingsKind this[int index]
        {
            get { return _inputs[index]; }
        }

        public IEnumerator<SignalPathInputConnectorSettingsKind> GetEnumerator()
        {
            // Enumerates the array itself, in index order.
            return ((IEnumerable<SignalPathInputConnectorSettingsKind>)_inputs).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
