using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Reads an EQ curve file (frequency and level, in ratio).</summary>
    public delegate OmDataArray ParseEqFileFunction(string fileName, Unit xAxisUnit, IReferencedValues unitRefs, bool invert);

    /// <summary>Writes an EQ curve to a temporary file named after <paramref name="baseFileName"/> and returns its path.</summary>
    public delegate string SaveTempEqFileFunction(OmDataArray data, Unit yUnit, IReferencedValues unitRefs, string baseFileName);

    /// <summary>
    /// The EQ curves of the project: they live in the blob store as EqCurve blobs, read and written
    /// through the functions the program sets (the program knows the file formats). A curve holds
    /// frequencies (Hz, increasing, above 0) and levels as ratios within ±100 dB.
    /// </summary>
    public static class EqCurveFiles
    {
        /// <summary>The largest EQ gain or cut, in dB.</summary>
        public const double MaxLevelDb = 100;

        internal static ParseEqFileFunction ParseEqFile { get; set; }

        internal static SaveTempEqFileFunction SaveTempEqFile { get; set; }

        /// <summary>
        /// Reads an EQ file (inverted when asked) and adds it to the project as an EqCurve blob
        /// named after the file (with " (inverted)" when asked); returns the blob. A blob of that
        /// name is replaced only with <paramref name="replaceIfExists"/>.
        /// </summary>
        public static BlobHandle Load(string fileName, bool replaceIfExists, bool invert, bool renameIfInverted, IReferencedValues unitRefs)
        {
            if (ParseEqFile == null || SaveTempEqFile == null)
                throw new InvalidOperationException("The program has not set how EQ files are read and written.");
            OmDataArray data = ParseEqFile(fileName, Unit.Hertz, unitRefs, invert);
            string name = Path.GetFileNameWithoutExtension(fileName);
            if (invert && renameIfInverted)
                name += " (inverted)";
            string temp = SaveTempEqFile(data, Unit.Ratio, unitRefs, name);
            try
            {
                return BlobStore.Instance.AddBlobFromFile(temp, BlobType.EqCurve, replaceIfExists, name);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>The curve an EQ blob holds (frequency in Hz, level in ratio), or null for no blob.</summary>
        public static OmDataArray Read(BlobHandle handle, IReferencedValues unitRefs)
        {
            if (handle == null)
                return null;
            if (ParseEqFile == null)
                throw new InvalidOperationException("The program has not set how EQ files are read.");
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                BlobStore.Instance.SaveBlobToFile(handle, temp);
                return ParseEqFile(temp, Unit.Hertz, unitRefs, false);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>
        /// A curve's value over frequency (Hz, as its <paramref name="hz"/>, ascending): straight
        /// between its points on the log frequency and level scales an EQ graph shows, the end
        /// point's value beyond its ends.
        /// </summary>
        public static Func<double, double> Over(double[] hz, double[] values)
        {
            return frequency => Interpolation.InterpolateYLimit(frequency, hz, values, true, true);
        }

        /// <summary>Refuses frequencies that are not above 0 (MinimumEqFrequency) or do not increase (EqTableXValuesMustBeMonotonicallyIncreasing).</summary>
        public static void CheckXValues(double[] xValues, IReferencedValues unitRefs, Unit xUnit)
        {
            double[] hz = xValues.Select(x => UnitServices.ConvertTo(unitRefs, x, xUnit, Unit.Hertz)).ToArray();
            if (hz.Any(x => !(x > 0)))
                throw ApiExtensions.MakeException(APError.MinimumEqFrequency);
            for (int i = 1; i < hz.Length; i++)
            {
                if (hz[i] <= hz[i - 1])
                    throw ApiExtensions.MakeException(APError.EqTableXValuesMustBeMonotonicallyIncreasing);
            }
        }

        /// <summary>Refuses levels (ratios) outside ±100 dB (EqTableValuesOutOfRange) or not numbers.</summary>
        public static void CheckYValues(double[] yValues, IReferencedValues unitRefs)
        {
            foreach (double y in yValues)
            {
                if (double.IsNaN(y))
                    throw ApiExtensions.MakeException(APError.NonNumericValuesNotAllowed);
                double db = UnitServices.ConvertTo(unitRefs, y, Unit.Ratio, Unit.dB);
                if (!(db >= -MaxLevelDb && db <= MaxLevelDb))
                    throw ApiExtensions.MakeException(APError.EqTableValuesOutOfRange, null, -MaxLevelDb, MaxLevelDb);
            }
        }
    }
}
