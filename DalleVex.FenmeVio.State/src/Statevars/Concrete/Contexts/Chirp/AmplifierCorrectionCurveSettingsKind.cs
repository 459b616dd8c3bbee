using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The amplifier correction curve an impedance measurement divides out: a curve file of the
    /// project (gain in dB, and phase in degrees, against frequency), read through
    /// <see cref="ParseFile"/> again whenever another one is chosen.
    /// </summary>
    public class AmplifierCorrectionCurveSettingsKind : ContainerKind
    {
        /// <summary>Reads the gain (dB) and phase (degrees) curves of a curve file; throws when it holds none.</summary>
        public delegate void ParseCurveFile(string fileName, IReferencedValues unitRefs, out OmDataArray gain, out OmDataArray phase);

        private OmDataArray _gain;
        private OmDataArray _phase;

        public AmplifierCorrectionCurveSettingsKind(string name = "AmplifierCorrectionCurveSettings")
            : base(name)
        {
            AmplifierCorrectionCurveHandle = Add(new CustomKind<BlobHandle>("AmplifierCorrectionCurveHandle"));
            AmplifierCorrectionCurveHandle.ValueChanged += (s, e) => ReadCurve();
        }

        /// <summary>The curve file (a blob of the project), or null for none.</summary>
        public CustomKind<BlobHandle> AmplifierCorrectionCurveHandle { get; }

        /// <summary>
        /// Reads curve files; the program sets its own reader at start. Until then a workbook is
        /// read for the gain on its first sheet and the phase on its second, a text file for
        /// frequency, gain and phase columns; a gain column not headed in dB is taken as a ratio.
        /// </summary>
        public static ParseCurveFile ParseFile { get; set; } = ReadFile;

        /// <summary>The curve's gain (dB) against frequency, or null when no curve is read.</summary>
        public OmDataArray GainData
        {
            get { return _gain; }
        }

        /// <summary>The curve's phase (degrees) against frequency, or null when no curve is read.</summary>
        public OmDataArray PhaseData
        {
            get { return _phase; }
        }

        /// <summary>Adds a curve file to the project's blobs and chooses it.</summary>
        public void LoadFile(string fileName, bool replaceIfExists, bool fromApi, ReferencedValues unitRefs)
        {
            ParseFile(fileName, unitRefs, out _, out _);
            BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.AmplifierCorrectionCurveDefinition, replaceIfExists);
            SelectCurve(handle, unitRefs);
        }

        /// <summary>Chooses a curve file of the project, or none (null).</summary>
        public void SelectCurve(BlobHandle handle, IReferencedValues unitRefs)
        {
            ChangeBatch.Commit(new ScalarChange(AmplifierCorrectionCurveHandle, handle));
        }

        private void ReadCurve()
        {
            BlobHandle handle = AmplifierCorrectionCurveHandle.Value;
            _gain = _phase = null;
            if (handle == null || BlobStore.Instance == null || !BlobStore.Instance.GetAllBlobHandles().Contains(handle))
                return;
            string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FenmeVio." + Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(handle.Name));
            try
            {
                BlobStore.Instance.SaveBlobToFile(handle, temp);
                ParseFile(temp, null, out _gain, out _phase);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private static void ReadFile(string fileName, IReferencedValues unitRefs, out OmDataArray gain, out OmDataArray phase)
        {
            List<List<string>> gainRows, phaseRows;
            if (string.Equals(System.IO.Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                using (var workbook = new XlsxImporter(fileName))
                {
                    var sheets = workbook.Worksheets
                        .Select(w => w.Rows.Select(r => XlsxImporter.GetOpenXmlCols(r, workbook.Sst).ToList()).ToList())
                        .ToList();
                    gainRows = sheets.ElementAtOrDefault(0) ?? new List<List<string>>();
                    phaseRows = (sheets.ElementAtOrDefault(1) ?? new List<List<string>>()).Select(r => new List<string> { r.ElementAtOrDefault(0), null, r.ElementAtOrDefault(1) }).ToList();
                }
            }
            else
            {
                gainRows = File.ReadAllLines(fileName).Select(l => l.Split(',', '\t', ';').Select(c => c.Trim()).ToList()).ToList();
                phaseRows = gainRows;
            }
            bool gainInDb = gainRows.Any(r => r.Count > 1 && r[1] != null && r[1].IndexOf("dB", StringComparison.OrdinalIgnoreCase) >= 0);
            gain = Curve(gainRows, 1, !gainInDb);
            phase = Curve(phaseRows, 2, false);
            if (gain.XValues.Length == 0)
                throw APError.InvalidData.MakeException();
        }

        private static OmDataArray Curve(List<List<string>> rows, int column, bool ratioToDb)
        {
            var x = new List<double>();
            var y = new List<double>();
            foreach (List<string> row in rows)
            {
                if (row.Count > column && TryNumber(row[0], out double f) && TryNumber(row[column], out double v))
                {
                    x.Add(f);
                    y.Add(ratioToDb ? 20 * Math.Log10(v) : v);
                }
            }
            return new OmDataArray(x.ToArray(), y.ToArray());
        }

        private static bool TryNumber(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
