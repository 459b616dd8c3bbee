/*
 * Wraps one parsed external sweep definition under a name, exposing its tone frequencies, per-tone
 * durations and optional pilot tone, and plugs it into sweep point editing through ISweepPoints.
 * Export writes the table to Excel or CSV depending on the file extension. ExportWav synthesises a
 * waveform from a chosen index range and writes it as a wave file. IsExportSampleRateHighEnough
 * tells the caller which range of tones fits below Nyquist for a given sample rate. UpdateTable
 * and MakeDefinition both build the underlying definition from parallel frequency and duration
 * arrays after checking that their lengths match.
 */
using System;
using System.IO;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Processing.Vector;
using DalleVex.Processing;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SteppedFrequencySweepDefinition : ExternalSignalDefinitionBase, ISteppedFrequencySweepDefinition, ISweepPoints
    {
        /// <summary>
        /// UpdateTable replaces this object as a whole; every data property reads it at call time,
        /// so the values they return change after an update.
        /// </summary>
        private ExternalSweepDefinition.SweepDefinition _sweep;
        private string _name;
        public ICustomKind_ReadOnly<ReferencedValues> UnitRefs { get; }

        public SteppedFrequencySweepDefinition(string name, ExternalSweepDefinition.SweepDefinition sweep, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _name = name;
            _sweep = sweep;
            this.UnitRefs = unitRefs;
        }

        public override string Name { get{ return _name; } }

        /// <summary>
        /// Renames the definition in place, and Name returns the new value from then on.
        /// </summary>
        public void SetName(string name)
        {
            _name = name;
        }

        /// <summary>
        /// The explicit ISweepPoints setters have empty bodies, so assignments through the
        /// interface are ignored and the points always come from the sweep definition.
        /// </summary>
        double[] ISweepPoints.SweepPoints { get { return this.SweepPoints; } set { } }
        Unit ISweepPoints.FromToBaseUnit { get { return Unit.FrequencyHertz; } }
        Unit ISweepPoints.FromToDisplayUnit { get { return Unit.FrequencyHertz; } set { } }
        Unit ISweepPoints.FixedAxisUnit { get { return Unit.None; } }
        /// <summary>
        /// The default range of 20 to 20000 is in the interface's base unit, hertz.
        /// </summary>
        double ISweepPoints.DefaultFrom { get { return 20; } }
        double ISweepPoints.DefaultTo { get { return 20000; } }
        public int NumberOfPoints { get { return InvokeServices.DoInvoke(() => _sweep.RealToneFrequency.Length); } }
        IReferencedValues ISweepPoints.UnitReferences { get { return this.UnitRefs.Value; } }
        /// <summary>
        /// The interface's StepType is a separate auto-property that keeps whatever is assigned,
        /// whereas the public StepType always reports External.
        /// </summary>
        SweepStepType ISweepPoints.StepType { get; set; }
        HelpContextId ISweepPoints.HelpId { get { return HelpContextId.EditExternalSweepPointsDialog; } }

        string ISweepPoints.SourceName { get { return UserModelResources.ColumnHeader_Frequency; } }
        public SweepStepType StepType { get { return SweepStepType.External; } }
        /// <summary>
        /// External sweeps report NaN as their step size.
        /// </summary>
        public double StepSize { get { return Double.NaN; } }
        public double[] SweepPoints { get { return InvokeServices.DoInvoke(() => _sweep.RealToneFrequency); } }
        public double[] SweepPointDurations { get { return InvokeServices.DoInvoke(() => _sweep.RealToneFrequencyDuration); } }
        public bool IncludePilotTone { get { return InvokeServices.DoInvoke(() => _sweep.UsingPilotTone); } }

        public double PilotToneFrequency { get { return InvokeServices.DoInvoke(() => _sweep.PilotFrequency); } }
        public double PilotToneDuration { get { return InvokeServices.DoInvoke(() => _sweep.PilotFrequencyDuration); } }

        /// <summary>
        /// The extension is compared case-insensitively via ToUpper. A name with no extension
        /// throws NoExtension, and .wav throws WrongMethodForWav because wave output goes through
        /// ExportWav. A .xlsx name goes to Excel, and anything else, for example data.txt, is
        /// written as CSV.
        /// </summary>
        public override void Export(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                string ext = Path.GetExtension(fileName);
                if (string.IsNullOrEmpty(ext))
                {
                    throw DalleVex.API.ApiExtensions.MakeException(APError.NoExtension);
                }

                switch (ext.ToUpper())
                {
                    case ".WAV":
                        throw DalleVex.API.ApiExtensions.MakeException(APError.WrongMethodForWav);
                    case ".XLSX":
                        ExportExcel(fileName);
                        return;
                    default:
                        ExportCSV(fileName);
                        return;
                }
            });
        }

        /// <summary>
        /// Delegates to the sweep definition for the table that the base class exports.
        /// </summary>
        protected override SheetView GetExportData()
        {
            return _sweep.GetExportData();
        }

        /// <summary>
        /// Only the two external-sweep blob types, parsed and unparsed, are accepted for
        /// replacement.
        /// </summary>
        public override bool CanReplaceBlobType(BlobType blobType)
        {
            return blobType == BlobType.ExternalSweep_Parsed
                   || blobType == BlobType.ExternalSweep_Unparsed;
        }

        /// <summary>
        /// Compares the tone frequencies with half of fs. When both the first and last tones are
        /// below it, the method returns true with the full range 0 to Length-1. Otherwise loIdx
        /// becomes the first index below Nyquist, hiIdx becomes the last such index not below
        /// loIdx, and the result is false. Example: fs 48000 gives 24000, so tones 20, 1000 and
        /// 30000 yield loIdx 0, hiIdx 1 and false. If no tone qualifies, loIdx ends at Length and
        /// hiIdx at Length-1.
        /// </summary>
        public bool IsExportSampleRateHighEnough(double fs, out int loIdx, out int hiIdx)
        {
            double maxFreq = fs/2;
            var freqs = _sweep.RealToneFrequency;
            int dataSize = freqs.Length;

            // freqs[0] is read without a length check, so an empty sweep throws
            // IndexOutOfRangeException here.
            if (freqs[0] < maxFreq && freqs[dataSize - 1] < maxFreq)
            {
                loIdx = 0;
                hiIdx = dataSize - 1;
                return true;
            }

            for (loIdx = 0; loIdx < dataSize; loIdx++)
            {
                if (freqs[loIdx] < maxFreq) // ensure we are below Nyquist frequency
                {   
                    break;
                }
            }

            // Example: tones 30000, 1000 and 30000 at fs 48000 give loIdx 1, and this loop stops
            // at index 1, so hiIdx is 1.
            for (hiIdx = dataSize - 1; hiIdx >= loIdx; hiIdx--)
            {
                //ensure we do not go below loIdx
                if (freqs[hiIdx] < maxFreq)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Exports every tone by passing 0 and Length-1 as the index bounds.
        /// </summary>
        public void ExportWav(string fileName, double fs, WavExportBitDepth bitDepth)
        {
            ExportWav(fileName, fs, bitDepth, 0, _sweep.RealToneFrequency.Length - 1);
        }

        public void ExportWav(string fileName, double fs, WavExportBitDepth bitDepth, int loIdx, int hiIdx)
        {
            // The pilot duration is forced to 0 when the pilot tone is off, while the pilot
            // frequency is still passed to CreateWaveform.
            double pilotToneDuration = _sweep.UsingPilotTone ? _sweep.PilotFrequencyDuration : 0.0;
            // Frequencies and durations are cut to the same loIdx..hiIdx range, so each tone keeps
            // its own duration.
            MathArray freqs = MathArray.Subset(_sweep.RealToneFrequency, loIdx, hiIdx);
            MathArray durs = MathArray.Subset(_sweep.RealToneFrequencyDuration, loIdx, hiIdx);

            double[] wave = ExternalSweepDefinition.SweepDefinition.CreateWaveform(
                fs,
                (double[])freqs,
                (double[])durs,
                _sweep.PilotFrequency,
                pilotToneDuration);

            // Writes the single generated waveform at sample rate fs with wave.Length samples,
            // quantised to the requested bit depth.
            WriteWaveFile.QuantizeAndWriteWaveFile(fs, wave.Length, fileName,
                true, bitDepth, RecordedAudioType.MultiChannel,
                1, 1, false,
                new[] { wave }, new[] {1.0});
        }

        /// <summary>
        /// Rebuilds the sweep from the given arrays; mismatched lengths throw the API
        /// ExporterMissing error before the existing sweep is replaced.
        /// </summary>
        public void UpdateTable(double[] freq, double[] duration, bool pilotTone, double pilotFreq, double pilotDuration)
        {
            if (freq.Length != duration.Length)
            {
                throw DalleVex.API.ApiExtensions.MakeException(APError.ExporterMissing);
            }
            this._sweep = ExternalSweepDefinition.CreateDefinition(pilotTone, pilotFreq, pilotDuration, freq, duration);
        }

        /// <summary>
        /// Static counterpart of UpdateTable that applies the same length check, then wraps the new
        /// definition with a name and unit references.
        /// </summary>
        public static SteppedFrequencySweepDefinition MakeDefinition(string name, double[] freq, double[] duration, bool pilotTone, double pilotFreq, double pilotDuration, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            if (freq.Length != duration.Length)
            {
                throw DalleVex.API.ApiExtensions.MakeException(APError.ExporterMissing);
            }
            return new SteppedFrequencySweepDefinition(name, ExternalSweepDefinition.CreateDefinition(pilotTone, pilotFreq, pilotDuration, freq, duration), unitRefs);
        }
    }
}
