using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The data read from the TEDS of the transducers, as a table, with what was wrong in it.</summary>
    public class TedsResultKind : DataResultConfigKind
    {
        private readonly CustomKind<string[]> _warnings;

        public TedsResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            _warnings = AddTransient(new CustomKind<string[]>("Warnings", new string[0]));
        }

        /// <summary>What was wrong in the TEDS last read; a result with warnings fails.</summary>
        public IEnumerable<string> Warnings
        {
            get { return _warnings.Value; }
        }

        /// <summary>Keeps what the reading of the TEDS found wrong.</summary>
        public void SetWarnings(IEnumerable<string> warnings)
        {
            _warnings.Value = warnings?.ToArray() ?? new string[0];
        }
    }
}
