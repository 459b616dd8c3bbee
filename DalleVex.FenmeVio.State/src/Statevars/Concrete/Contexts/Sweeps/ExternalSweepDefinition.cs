using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Stepped frequency sweeps given as a table of steps (each a frequency held for a duration), with an optional
    /// pilot tone played before the steps: the built-in sweeps, sweeps made from a start, stop and point count, and
    /// sweep files of the project.
    /// A sweep file is the table <see cref="SweepDefinition.GetExportData"/> writes (CSV, the list separator of the
    /// user's culture, or comma, semicolon or tab; or the first sheet of an Excel workbook): optional "Pilot Tone" (True/False or 1/0), "Pilot Frequency"
    /// and "Pilot Duration" rows (a name and a value), any text rows (headings), then one row a step: frequency
    /// (Hz) and duration (s, <see cref="DefaultStepDuration"/> where missing). A pilot frequency row alone turns the
    /// pilot tone on.
    /// The built-in sweeps are read from their names: Freq_sweep_N holds N steps from 20 Hz to 20 kHz, of 1 s each
    /// (3 s for the _3sec ones); the Dolby and DTS sweeps 31 steps of 1 s over the band their name gives (20 Hz to
    /// 20 kHz, to 40 kHz for 96K and 20-40kHz, to 80 kHz for 192K, to 120 Hz for LFE and C/LFE), the HighToLow ones
    /// from the top down. Steps are spaced logarithmically.
    /// </summary>
    public static class ExternalSweepDefinition
    {
        public const double DefaultStepDuration = 1.0;
        private const int StandardBandSteps = 31;
        private const string PilotToneKey = "Pilot Tone";
        private const string PilotFrequencyKey = "Pilot Frequency";
        private const string PilotDurationKey = "Pilot Duration";

        /// <summary>A sweep from a table of steps; frequencies and durations pair up by index.</summary>
        public static SweepDefinition CreateDefinition(bool usingPilotTone, double pilotFrequency, double pilotDuration, double[] frequencies, double[] durations)
        {
            return new SweepDefinition(usingPilotTone, pilotFrequency, pilotDuration, frequencies, durations);
        }

        /// <summary>A sweep of <paramref name="numPoints"/> steps of <see cref="DefaultStepDuration"/> from start to stop, spaced linearly or logarithmically.</summary>
        public static SweepDefinition CreateDefinition(double start, double stop, int numPoints, bool linear)
        {
            return Steps(start, stop, numPoints, linear, DefaultStepDuration);
        }

        /// <summary>The built-in sweep of a type; the types that name no built-in sweep (Custom, ExternalTable, ...) are refused.</summary>
        public static SweepDefinition Lookup(FrequencySweepSignalType type)
        {
            string name = type.ToString();
            if (name.StartsWith("Freq_sweep_", StringComparison.Ordinal))
            {
                string[] parts = name.Split('_');
                return Steps(20, 20000, int.Parse(parts[2], CultureInfo.InvariantCulture), false, name.EndsWith("_3sec", StringComparison.Ordinal) ? 3.0 : DefaultStepDuration);
            }
            if (name.StartsWith("Dolby", StringComparison.Ordinal) || name.StartsWith("Dts", StringComparison.Ordinal))
            {
                double top = name.Contains("192K") ? 80000 : name.Contains("96K") || name.Contains("40kHz") ? 40000 : name.Contains("LFE") ? 120 : 20000;
                SweepDefinition sweep = Steps(20, top, StandardBandSteps, false, DefaultStepDuration);
                return name.EndsWith("HighToLow", StringComparison.Ordinal)
                    ? new SweepDefinition(false, 0, 0, Enumerable.Reverse(sweep.RealToneFrequency).ToArray(), sweep.RealToneFrequencyDuration)
                    : sweep;
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, "Not a built-in frequency sweep.");
        }

        private static SweepDefinition Steps(double start, double stop, int numPoints, bool linear, double duration)
        {
            if (numPoints < 1 || !(start > 0) || !(stop > 0))
                throw APError.InvalidValue.MakeException();
            double[] freqs = Enumerable.Range(0, numPoints).Select(i =>
            {
                double x = numPoints == 1 ? 0 : (double)i / (numPoints - 1);
                return linear ? start + (stop - start) * x : start * Math.Pow(stop / start, x);
            }).ToArray();
            return new SweepDefinition(false, 0, 0, freqs, freqs.Select(f => duration).ToArray());
        }

        /// <summary>One sweep: its steps (frequency and duration) and its pilot tone.</summary>
        public class SweepDefinition
        {
            public SweepDefinition(bool usingPilotTone, double pilotFrequency, double pilotFrequencyDuration, double[] realToneFrequency, double[] realToneFrequencyDuration)
            {
                if (realToneFrequency == null || realToneFrequencyDuration == null || realToneFrequency.Length != realToneFrequencyDuration.Length)
                    throw APError.InvalidValue.MakeException();
                UsingPilotTone = usingPilotTone;
                PilotFrequency = pilotFrequency;
                PilotFrequencyDuration = pilotFrequencyDuration;
                RealToneFrequency = realToneFrequency;
                RealToneFrequencyDuration = realToneFrequencyDuration;
            }

            public bool UsingPilotTone { get; }

            public double PilotFrequency { get; }

            public double PilotFrequencyDuration { get; }

            /// <summary>The frequency of each step, in the order played.</summary>
            public double[] RealToneFrequency { get; }

            /// <summary>How long each step lasts, in seconds.</summary>
            public double[] RealToneFrequencyDuration { get; }

            /// <summary>The sweep as a table: the pilot tone rows, headings, then one row a step.</summary>
            public FakeSpreadsheet.SheetView GetExportData()
            {
                var sheet = new FakeSpreadsheet.SheetView("Sweep");
                sheet.ColumnCount = 2;
                sheet.RowCount = RealToneFrequency.Length + 4;
                sheet.Cells[0, 0].Value = PilotToneKey;
                sheet.Cells[0, 1].Value = UsingPilotTone.ToString();
                sheet.Cells[1, 0].Value = PilotFrequencyKey;
                sheet.Cells[1, 1].Value = PilotFrequency;
                sheet.Cells[2, 0].Value = PilotDurationKey;
                sheet.Cells[2, 1].Value = PilotFrequencyDuration;
                sheet.Cells[3, 0].Value = "Frequency (Hz)";
                sheet.Cells[3, 1].Value = "Duration (s)";
                for (int i = 0; i < RealToneFrequency.Length; i++)
                {
                    sheet.Cells[4 + i, 0].Value = RealToneFrequency[i];
                    sheet.Cells[4 + i, 1].Value = RealToneFrequencyDuration[i];
                }
                return sheet;
            }

            /// <summary>Reads the sweep file a blob of the project holds.</summary>
            public static SweepDefinition ParseDefinitionInBlobHandle(BlobHandle handle)
            {
                if (handle == null)
                    throw APError.InvalidFileFormat.MakeException();
                if (handle.IsExcel())
                {
                    string temp = Path.GetTempFileName();
                    try
                    {
                        BlobStore.Instance.SaveBlobToFile(handle, temp);
                        FakeSpreadsheet.SheetView sheet = XlsImporter.OpenExcelFile(temp).FirstOrDefault() ?? throw APError.InvalidFileFormat.MakeException();
                        return Parse(Enumerable.Range(0, sheet.RowCount).Select(r => Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[r, c].Text.Trim()).ToArray()));
                    }
                    finally
                    {
                        File.Delete(temp);
                    }
                }
                using (var reader = new StreamReader(BlobStore.Instance.GetBlob(handle)))
                    return Parse(reader);
            }

            /// <summary>Reads a sweep file's text.</summary>
            public static SweepDefinition Parse(TextReader reader)
            {
                string separator = CultureUtils.GetListSeparator(CultureInfo.CurrentUICulture);
                var rows = new List<string[]>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string sep = new[] { separator, ",", ";", "\t" }.FirstOrDefault(s => !string.IsNullOrEmpty(s) && line.Contains(s)) ?? separator;
                    rows.Add(line.Split(new[] { sep }, StringSplitOptions.None).Select(f => f.Trim().Trim('"').Trim()).ToArray());
                }
                return Parse(rows);
            }

            private static SweepDefinition Parse(IEnumerable<string[]> rows)
            {
                bool? pilotOn = null;
                double pilotFrequency = 0, pilotDuration = 0;
                var freqs = new List<double>();
                var durations = new List<double>();
                foreach (string[] fields in rows)
                {
                    if (fields.All(string.IsNullOrEmpty))
                        continue;
                    string value = fields.Length > 1 ? fields[1] : string.Empty;
                    if (Is(fields[0], PilotToneKey))
                        pilotOn = bool.TryParse(value, out bool on) ? on : Number(value) != 0;
                    else if (Is(fields[0], PilotFrequencyKey))
                        pilotFrequency = Number(value);
                    else if (Is(fields[0], PilotDurationKey))
                        pilotDuration = Number(value);
                    else if (TryNumber(fields[0], out double freq))
                    {
                        freqs.Add(freq);
                        durations.Add(value.Length == 0 ? DefaultStepDuration : Number(value));
                    }
                    else if (freqs.Count > 0)
                        throw APError.InvalidFileFormat.MakeException();
                }
                if (freqs.Count == 0)
                    throw APError.InvalidFileFormat.MakeException();
                return new SweepDefinition(pilotOn ?? pilotFrequency > 0, pilotFrequency, pilotDuration, freqs.ToArray(), durations.ToArray());
            }

            private static bool Is(string field, string key)
            {
                return field.StartsWith(key, StringComparison.OrdinalIgnoreCase);
            }

            private static double Number(string text)
            {
                if (TryNumber(text, out double value))
                    return value;
                throw APError.InvalidFileFormat.MakeException();
            }

            private static bool TryNumber(string text, out double value)
            {
                foreach (CultureInfo culture in CultureUtils.Cultures)
                {
                    if (CultureUtils.ConvertToDouble(text, CultureUtils.DetermineStyle(culture), culture, out value))
                        return true;
                }
                value = double.NaN;
                return false;
            }

            /// <summary>
            /// The sweep's samples at <paramref name="sampleRate"/>: the pilot tone for its duration (none where it is 0),
            /// then each step's frequency for its duration, a full-scale sine whose phase runs on across the steps.
            /// </summary>
            public static double[] CreateWaveform(double sampleRate, double[] frequencies, double[] durations, double pilotFrequency, double pilotDuration)
            {
                if (!(sampleRate > 0) || frequencies.Length != durations.Length)
                    throw APError.InvalidValue.MakeException();
                var freqs = new List<double>(frequencies);
                var durs = new List<double>(durations);
                if (pilotDuration > 0)
                {
                    freqs.Insert(0, pilotFrequency);
                    durs.Insert(0, pilotDuration);
                }
                var samples = new List<double>();
                double phase = 0;
                for (int step = 0; step < freqs.Count; step++)
                {
                    long count = (long)Math.Round(durs[step] * sampleRate);
                    double increment = 2 * Math.PI * freqs[step] / sampleRate;
                    for (long n = 0; n < count; n++)
                    {
                        samples.Add(Math.Sin(phase));
                        phase = Math.IEEERemainder(phase + increment, 2 * Math.PI);
                    }
                }
                return samples.ToArray();
            }
        }
    }
}
