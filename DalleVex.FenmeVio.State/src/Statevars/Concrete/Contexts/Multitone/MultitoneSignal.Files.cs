using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Processing.Transforms;
using DalleVex.Processing.Vector;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Signal files. A definition file is the table <see cref="GetExportData"/> writes (CSV, the list separator of
    /// the user's culture, or comma, semicolon or tab; or the first sheet of an Excel workbook): a "Sample Rate" row and a "Length" row (each a name and a
    /// number; 48000 and 32768 where missing), any text rows (headings), then one row a tone: frequency (Hz),
    /// amplitude (Vrms, 1 where missing) and phase (degrees, 0 where missing) for both channels, or six numbers,
    /// channel A's three then channel B's (empty cells: no tone on that channel). A waveform file (WAV, one or two
    /// channels) holds one period or more of the signal: its tones are read from the spectrum of the longest
    /// power-of-two length it holds.
    /// </summary>
    public partial class MultitoneSignal
    {
        private const string SampleRateKey = "Sample Rate";
        private const string LengthKey = "Length";
        private const double DefaultSampleRate = 48000;
        private const int DefaultLength = 32768;

        /// <summary>Tones weaker than this below the strongest one in a waveform's spectrum are taken as noise.</summary>
        private const double WaveformToneThresholdDb = -60;

        private static readonly string[] Headings = { "Frequency A (Hz)", "Amplitude A (Vrms)", "Phase A (deg)", "Frequency B (Hz)", "Amplitude B (Vrms)", "Phase B (deg)" };

        /// <summary>The signal as a table: sample rate, length, headings, then one row a tone with both channels' tones side by side.</summary>
        public FakeSpreadsheet.SheetView GetExportData()
        {
            var sheet = new FakeSpreadsheet.SheetView("Multitone");
            int rows = Tones.GetMaxLength();
            sheet.ColumnCount = Headings.Length;
            sheet.RowCount = rows + 3;
            sheet.Cells[0, 0].Value = SampleRateKey;
            sheet.Cells[0, 1].Value = SampleRate;
            sheet.Cells[1, 0].Value = LengthKey;
            sheet.Cells[1, 1].Value = Length;
            for (int c = 0; c < Headings.Length; c++)
                sheet.Cells[2, c].Value = Headings[c];
            for (int ch = 0; ch < Math.Min(Tones.Length, ChannelCount); ch++)
            {
                for (int i = 0; i < Tones[ch].Length; i++)
                {
                    sheet.Cells[3 + i, 3 * ch].Value = Tones[ch][i].Frequency;
                    sheet.Cells[3 + i, 3 * ch + 1].Value = Tones[ch][i].Amplitude;
                    sheet.Cells[3 + i, 3 * ch + 2].Value = Tones[ch][i].Phase;
                }
            }
            return sheet;
        }

        /// <summary>Reads a signal from a definition file, or from a waveform file with <paramref name="isWaveformFile"/>.</summary>
        public static MultitoneSignal ParseDefinitionFile(string fileName, bool isWaveformFile, bool isOutputInternalDigital)
        {
            string extension = Path.GetExtension(fileName);
            if (string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".xlsx", StringComparison.OrdinalIgnoreCase))
                return ParseDefinition(SheetRows(fileName), isOutputInternalDigital);
            using (FileStream stream = File.OpenRead(fileName))
                return isWaveformFile || string.Equals(extension, ".wav", StringComparison.OrdinalIgnoreCase)
                    ? ParseWaveform(stream, isOutputInternalDigital)
                    : ParseDefinition(TextRows(new StreamReader(stream)), isOutputInternalDigital);
        }

        /// <summary>Reads the signal a definition or waveform blob of the project holds (a waveform is told by its RIFF header).</summary>
        public static MultitoneSignal ParseDefinitionInBlobHandle(BlobHandle handle, bool isOutputInternalDigital)
        {
            if (handle == null)
                throw APError.InvalidMultitoneData.MakeException();
            if (handle.IsExcel())
            {
                string temp = Path.GetTempFileName();
                try
                {
                    BlobStore.Instance.SaveBlobToFile(handle, temp);
                    return ParseDefinition(SheetRows(temp), isOutputInternalDigital);
                }
                finally
                {
                    File.Delete(temp);
                }
            }
            bool isWaveform;
            using (Stream stream = BlobStore.Instance.GetBlob(handle))
            {
                var head = new byte[4];
                isWaveform = stream.Read(head, 0, 4) == 4 && Encoding.ASCII.GetString(head) == "RIFF";
            }
            using (Stream stream = BlobStore.Instance.GetBlob(handle))
                return isWaveform ? ParseWaveform(stream, isOutputInternalDigital) : ParseDefinition(TextRows(new StreamReader(stream)), isOutputInternalDigital);
        }

        /// <summary>The fields of each line of a CSV text.</summary>
        private static IEnumerable<string[]> TextRows(TextReader reader)
        {
            string separator = CultureUtils.GetListSeparator(CultureInfo.CurrentUICulture);
            string line;
            while ((line = reader.ReadLine()) != null)
                yield return SplitFields(line, separator);
        }

        /// <summary>The cells of each row of the first sheet of an Excel workbook, as text.</summary>
        private static IEnumerable<string[]> SheetRows(string fileName)
        {
            FakeSpreadsheet.SheetView sheet = XlsImporter.OpenExcelFile(fileName).FirstOrDefault();
            if (sheet == null)
                throw APError.InvalidMultitoneData.MakeException();
            return Enumerable.Range(0, sheet.RowCount).Select(r => Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[r, c].Text).ToArray()).ToList();
        }

        private static MultitoneSignal ParseDefinition(IEnumerable<string[]> rows, bool isOutputInternalDigital)
        {
            double sampleRate = DefaultSampleRate;
            double length = DefaultLength;
            var channels = new[] { new List<ToneDefinition>(), new List<ToneDefinition>() };
            foreach (string[] fields in rows)
            {
                if (fields.All(string.IsNullOrEmpty))
                    continue;
                if (fields.Length >= 2 && (Key(fields[0], SampleRateKey) || Key(fields[0], LengthKey)))
                {
                    if (!TryParseNumber(fields[1], out double value) || !(value > 0))
                        throw (Key(fields[0], LengthKey) ? APError.ImportMultitoneInvalidLength : APError.ImportMultitoneInvalidSampleRate).MakeException();
                    if (Key(fields[0], LengthKey))
                        length = value;
                    else
                        sampleRate = value;
                    continue;
                }
                if (fields[0].Trim().Length > 0 && !TryParseNumber(fields[0], out double _))
                {
                    if (channels[0].Count == 0 && channels[1].Count == 0)
                        continue;
                    throw APError.ImportMultitoneInvalidColumn.MakeException();
                }
                if (fields.Length > 3)
                {
                    AddTone(channels[0], fields, 0);
                    AddTone(channels[1], fields, 3);
                }
                else
                {
                    AddTone(channels[0], fields, 0);
                    AddTone(channels[1], fields, 0);
                }
            }
            if (length != Math.Floor(length) || length > int.MaxValue)
                throw APError.ImportMultitoneInvalidLength.MakeException();
            return FromFileTones(sampleRate, (int)length, channels.Select(ch => ch.ToArray()).ToArray(), isOutputInternalDigital);
        }

        private static bool Key(string field, string key)
        {
            return string.Equals(field.Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        private static void AddTone(List<ToneDefinition> channel, string[] fields, int first)
        {
            string Field(int i) => first + i < fields.Length ? fields[first + i].Trim() : string.Empty;
            if (Field(0).Length == 0)
                return;
            double[] values = new double[3];
            double[] defaults = { double.NaN, 1.0, 0.0 };
            for (int i = 0; i < 3; i++)
            {
                if (Field(i).Length == 0)
                    values[i] = defaults[i];
                else if (!TryParseNumber(Field(i), out values[i]))
                    throw APError.ImportMultitoneInvalidColumn.MakeException();
            }
            channel.Add(new ToneDefinition { Frequency = values[0], Amplitude = values[1], Phase = values[2] });
        }

        private static bool TryParseNumber(string text, out double value)
        {
            foreach (CultureInfo culture in CultureUtils.Cultures)
            {
                if (CultureUtils.ConvertToDouble(text, CultureUtils.DetermineStyle(culture), culture, out value))
                    return true;
            }
            value = double.NaN;
            return false;
        }

        /// <summary>The fields of a CSV line, split at the first of the list separator, comma, semicolon and tab it holds; quotes removed.</summary>
        private static string[] SplitFields(string line, string separator)
        {
            string sep = new[] { separator, ",", ";", "\t" }.FirstOrDefault(s => !string.IsNullOrEmpty(s) && line.Contains(s)) ?? separator;
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                        field.Append(line[++i]);
                    else
                        quoted = !quoted;
                }
                else if (!quoted && string.CompareOrdinal(line, i, sep, 0, sep.Length) == 0)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    i += sep.Length - 1;
                }
                else
                {
                    field.Append(line[i]);
                }
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>A signal from the tones a file lists: each on an FFT bin of the rate and length, once, within what the output carries.</summary>
        private static MultitoneSignal FromFileTones(double sampleRate, int length, ToneDefinition[][] tones, bool isOutputInternalDigital)
        {
            if (!(sampleRate > 0) || double.IsInfinity(sampleRate))
                throw APError.ImportMultitoneInvalidSampleRate.MakeException();
            if (length <= 0)
                throw APError.ImportMultitoneInvalidLength.MakeException();
            if (tones.All(ch => ch.Length == 0))
                throw APError.InvalidMultitoneData.MakeException();
            double max = MaxAllowedFrequency(sampleRate, length, isOutputInternalDigital);
            foreach (ToneDefinition[] channel in tones)
            {
                if (channel.Any(t => !(t.Frequency >= sampleRate / length && t.Frequency <= max)))
                    throw APError.MultitoneFrequencyOutOfRange.MakeException();
                if (channel.Select(t => FrequencyToBin(t.Frequency, sampleRate, length)).Distinct().Count() != channel.Length)
                    throw APError.DuplicateTonesInMultitone.MakeException();
            }
            ToneDefinition[][] snapped = SnapTones(tones, sampleRate, length);
            return new MultitoneSignal(sampleRate, length, snapped, OneChannelTones(snapped).Sum(ch => ch.Length));
        }

        #region Waveform files
        private static MultitoneSignal ParseWaveform(Stream stream, bool isOutputInternalDigital)
        {
            double sampleRate;
            double[][] samples = ReadWaveSamples(stream, out sampleRate);
            if (samples.Length < 1 || samples.Length > ChannelCount)
                throw APError.WaveFileUnspportedChannels.MakeException();
            int length = goodFFTLengths.Where(l => l <= samples[0].Length).DefaultIfEmpty(0).Max();
            if (length == 0)
                throw APError.ImportMultitoneInvalidLength.MakeException();
            ToneDefinition[][] tones = Enumerable.Range(0, ChannelCount).Select(c => TonesOfSpectrum(samples[Math.Min(c, samples.Length - 1)], length, sampleRate, isOutputInternalDigital)).ToArray();
            return FromFileTones(sampleRate, length, tones, isOutputInternalDigital);
        }

        /// <summary>The tones of one period of <paramref name="length"/> samples: the bins standing out of the noise, amplitude in rms of full scale, phase of the cosine in degrees.</summary>
        private static ToneDefinition[] TonesOfSpectrum(double[] samples, int length, double sampleRate, bool isOutputInternalDigital)
        {
            Complex[] spectrum = Fft.Transform(samples.Take(length));
            int maxBin = FrequencyToBin(MaxAllowedFrequency(sampleRate, length, isOutputInternalDigital), sampleRate, length);
            double strongest = Enumerable.Range(1, maxBin).Max(k => spectrum[k].Magnitude);
            double threshold = strongest * Math.Pow(10, WaveformToneThresholdDb / 20);
            return Enumerable.Range(1, maxBin).Where(k => strongest > 0 && spectrum[k].Magnitude >= threshold).Select(k => new ToneDefinition
            {
                Frequency = k * sampleRate / length,
                Amplitude = spectrum[k].Magnitude * 2 / length / Math.Sqrt(2),
                Phase = spectrum[k].Phase * 180 / Math.PI,
            }).ToArray();
        }

        /// <summary>The samples of a WAV file (PCM 16, 24 or 32 bit, or 32 bit float), one array a channel, in units of full scale.</summary>
        private static double[][] ReadWaveSamples(Stream stream, out double sampleRate)
        {
            var reader = new BinaryReader(stream);
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                throw APError.InvalidWaveformFile.MakeException();
            reader.ReadInt32();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                throw APError.InvalidWaveformFile.MakeException();
            int format = 0, channels = 0, bits = 0;
            sampleRate = 0;
            while (true)
            {
                byte[] id = reader.ReadBytes(4);
                if (id.Length < 4)
                    throw APError.InvalidWaveformFile.MakeException();
                int size = reader.ReadInt32();
                string name = Encoding.ASCII.GetString(id);
                if (name == "fmt ")
                {
                    byte[] fmt = reader.ReadBytes(size);
                    format = BitConverter.ToUInt16(fmt, 0);
                    channels = BitConverter.ToUInt16(fmt, 2);
                    sampleRate = BitConverter.ToUInt32(fmt, 4);
                    bits = BitConverter.ToUInt16(fmt, 14);
                    if (format == 0xFFFE && fmt.Length >= 26)
                        format = BitConverter.ToUInt16(fmt, 24);
                }
                else if (name == "data")
                {
                    if (channels == 0 || (format != 1 && format != 3) || (bits != 16 && bits != 24 && bits != 32))
                        throw APError.InvalidWaveformFile.MakeException();
                    byte[] data = reader.ReadBytes(size);
                    int bytes = bits / 8;
                    int frames = data.Length / (bytes * channels);
                    var samples = new double[channels][];
                    for (int c = 0; c < channels; c++)
                    {
                        samples[c] = new double[frames];
                        for (int i = 0; i < frames; i++)
                        {
                            int at = (i * channels + c) * bytes;
                            samples[c][i] = format == 3 ? BitConverter.ToSingle(data, at)
                                : bits == 16 ? BitConverter.ToInt16(data, at) / 32768.0
                                : bits == 24 ? ((data[at] | data[at + 1] << 8 | data[at + 2] << 16) << 8 >> 8) / 8388608.0
                                : BitConverter.ToInt32(data, at) / 2147483648.0;
                        }
                    }
                    return samples;
                }
                else
                {
                    reader.ReadBytes(size + (size & 1));
                }
            }
        }

        /// <summary>
        /// Writes tones as a WAV file for <paramref name="durationInSeconds"/> (made whole periods of
        /// <paramref name="length"/> samples): one channel where the channels are alike (<paramref name="mono"/>), else
        /// one a channel; the louder channel's peak at full scale.
        /// </summary>
        public static void ExportToWav(string fileName, WavExportBitDepth bitDepth, ToneDefinition[][] tones, double sampleRate, int length, bool mono, double durationInSeconds)
        {
            double duration = ValidateExportDuration(durationInSeconds, sampleRate, length);
            int periods = (int)Math.Round(duration * sampleRate / length);
            double[][] channels = (mono ? tones.Take(1) : tones).Select(ch => Synthesize(ch, sampleRate, length)).ToArray();
            double peak = channels.SelectMany(ch => ch).Select(Math.Abs).DefaultIfEmpty(0).Max();
            if (!(peak > 0) || double.IsInfinity(peak))
                throw APError.ExportMultitoneAsWav.MakeException();
            WriteWaveFile.QuantizeAndWriteWaveFile(sampleRate, length, fileName, true, bitDepth,
                mono ? RecordedAudioType.LinearPcmMono : RecordedAudioType.LinearPcm, 1, periods, false,
                channels, channels.Select(ch => 1 / peak).ToArray());
        }

        /// <summary>One period of a channel's tones (amplitude in Vrms, phase of the cosine in degrees).</summary>
        private static double[] Synthesize(ToneDefinition[] tones, double sampleRate, int length)
        {
            var samples = new double[length];
            foreach (ToneDefinition t in tones)
            {
                double w = 2 * Math.PI * t.Frequency / sampleRate;
                double phase = t.Phase * Math.PI / 180;
                for (int n = 0; n < length; n++)
                    samples[n] += t.Amplitude * Math.Sqrt(2) * Math.Cos(w * n + phase);
            }
            return samples;
        }
        #endregion
    }
}
