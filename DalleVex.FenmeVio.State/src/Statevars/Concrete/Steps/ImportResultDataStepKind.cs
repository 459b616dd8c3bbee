using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Reads recorded data from a file into a chosen result of the measurement, with a note, when the step runs.</summary>
    public class ImportResultDataStepKind : ResultStepKindBase
    {
        public ImportResultDataStepKind()
        {
            FileName = Add(new StringKind("FileName", "", null, "Data files (*.xlsx;*.xls;*.csv)|*.xlsx;*.xls;*.csv|All files (*.*)|*.*"));
            Notes = Add(new StringKind("Notes"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ImportResultData; }
        }

        /// <summary>Reads a file into a result (file name, notes, result, progress); the program sets it.</summary>
        public static Action<string, string, ResultKindBase, MeasurementProgressEventHandler> ImportData { get; set; }

        /// <summary>The file the data is read from.</summary>
        public StringKind FileName { get; }

        /// <summary>The note the imported data is kept with.</summary>
        public StringKind Notes { get; }

        /// <summary>Reads the step's file into its result through the program; without a chosen result the step is refused.</summary>
        public void Import(MeasurementProgressEventHandler progress)
        {
            ResultKindBase result = RequireResult();
            ImportData?.Invoke(FileName.Value, Notes.Value, result, progress);
        }
    }
}
