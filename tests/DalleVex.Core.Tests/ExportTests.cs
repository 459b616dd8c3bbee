/*
 * Checks the level-5 MAT-file byte layout that MatWriter builds, and the CSV written from a sheet
 * as read back through CsvImporter. The MAT checks read raw bytes at fixed offsets, while the CSV
 * check round-trips commas, quotes and empty cells.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DalleVex.Core;
using DalleVex.Core.Services;
using Xunit;

namespace DalleVex.Core.Tests
{
    public class ExportTests
    {
        [Fact]
        public void MatFileElementsAreTaggedAndPaddedToEightBytes()
        {
            Assert.Equal(128, MatWriter.MakeMatHeader().Size);
            byte[] header = MatWriter.MakeMatHeader().ToArray;
            // The last four header bytes hold the version and the endian indicator; reading "IM"
            // there means the file is little-endian.
            Assert.Equal(new byte[] { 0x00, 0x01, (byte)'I', (byte)'M' }, header.Skip(124).ToArray());

            byte[] array = MatWriter.MakeNumericArray("x", new[] { 1.0, 2.0 }).ToArray;
            Assert.Equal(14, BitConverter.ToInt32(array, 0));                   // miMATRIX
            // The tag's size field counts everything after the 8-byte tag.
            Assert.Equal(array.Length - 8, BitConverter.ToInt32(array, 4));
            Assert.Equal(0, array.Length % 8);
            // Offset 16 is the first byte of the array-flags data, coming after the 8-byte element
            // tag and the 8-byte flags tag.
            Assert.Equal(6, array[16]);                                          // mxDOUBLE_CLASS
            // The dimensions follow at offsets 32 and 36: two rows and one column, a column
            // vector.
            Assert.Equal(new[] { 2, 1 }, new[] { BitConverter.ToInt32(array, 32), BitConverter.ToInt32(array, 36) });
            // Doubles fill whole 8-byte slots, so the last 8 bytes hold the last value with no
            // padding.
            Assert.Equal(2.0, BitConverter.ToDouble(array, array.Length - 8));

            var cells = new MatWriter.ByteWriter();
            cells.Add(MatWriter.MakeCharArray(null, "Level"));
            cells.Add(MatWriter.MakeNumericArray(null, null));
            Assert.Equal(0, MatWriter.MakeCellArray("a", 2, 1, cells).Size % 8);

            // The leading digit gets an x prefix, and the space and hyphen become underscores.
            Assert.Equal("x1st_Level_dBV", MatWriter.SanitizeVariableName("1st Level-dBV"));
        }

        [Fact]
        public void SheetsWrittenAsCsvReadBack()
        {
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            var sheet = new FakeSpreadsheet.SheetView("Data");
            sheet.Cells[0, 0].Text = "Name, with comma";
            sheet.Cells[0, 2].Value = 1.5;
            sheet.Cells[1, 1].Text = "say \"hi\"";
            // The counts cover the used extent: rows 0 to 1 and columns 0 to 2.
            Assert.Equal(2, sheet.NonEmptyRowCount);
            Assert.Equal(3, sheet.NonEmptyColumnCount);

            string file = Path.GetTempFileName();
            try
            {
                using (var spread = new FakeSpreadsheet())
                {
                    spread.Sheets.Add(sheet);
                    spread.SaveCsv(file, false);
                }
                var rows = CsvImporter.Parse(File.ReadAllLines(file), ",").Select(r => r.ToArray()).ToArray();
                Assert.Equal(new[] { "Name, with comma", "", "1.5" }, rows[0]);
                Assert.Equal(new[] { "", "say \"hi\"", "" }, rows[1]);
                Assert.True(CsvImporter.TryParseCsv(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
