/*
 * Forwards to COM callers the two settings of a wrapped ISequenceDataOutput that control writing
 * meter readings to a CSV file: an on/off flag and the file name. Both are read and written
 * straight through, with no checks added here.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceDataOutput"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceDataOutput
    {
        internal ISequenceDataOutput Instance { get; }

        internal SequenceDataOutput(ISequenceDataOutput instance)
        {
            this.Instance = instance;
        }

        public bool WriteMeterReadingsToCsvFile
        {
            get => Instance.WriteMeterReadingsToCsvFile;
            set => Instance.WriteMeterReadingsToCsvFile = value;
        }
        public string MeterReadingsFileName
        {
            get => Instance.MeterReadingsFileName;
            set => Instance.MeterReadingsFileName = value;
        }
    }
}
