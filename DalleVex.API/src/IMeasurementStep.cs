/*
 * A sequence step with an enable switch and settings for the note added to its data set.
 */
namespace DalleVex.API
{
    public interface IMeasurementStep : ISequenceStep
    {
        bool Enabled { get; set; }
        DataNoteType DataSetNoteType { get; set; }
        string DataSetNotePrompt { get; set; }
        string DataSetNoteCustomText { get; set; }
    }
}
