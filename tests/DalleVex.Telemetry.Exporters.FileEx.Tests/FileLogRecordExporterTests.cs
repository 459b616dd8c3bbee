/*
 * Logs the same two records through a real OpenTelemetry logger into a FileLogRecordExporter and
 * checks what lands in the file for the raw, compact JSON and indented JSON formats. The second
 * record is logged inside two nested scopes, so the JSON checks see both a structured scope and a
 * plain one. The last fact checks that an exporter used after Dispose writes its warning only once
 * and that an out-of-range export type is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using DalleVex.Telemetry.Exporters.FileExporter;
using Microsoft.Extensions.Logging;
using OpenTelemetry;
using OpenTelemetry.Logs;
using Xunit;

namespace DalleVex.Telemetry.Exporters.FileEx.Tests
{
    public class FileLogRecordExporterTests
    {
        /// <summary>
        /// A fresh file per test keeps runs from reading each other's output.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");

        // Logs two records through an OpenTelemetry logger whose processor hands each one to the exporter.
        private static void LogTwo(FileLogRecordExporter exporter)
        {
            using (var factory = LoggerFactory.Create(builder => builder.AddOpenTelemetry(o =>
            {
                o.IncludeFormattedMessage = true;
                o.IncludeScopes = true;
                // The simple processor exports each record as it is logged, so the file holds both
                // entries by the time the factory is disposed.
                o.AddProcessor(new SimpleLogRecordExportProcessor(exporter));
            })))
            {
                var logger = factory.CreateLogger("Meas");
                // The template's arguments become the state pairs Name = Level and Count = 2, and
                // the event id 7 shows in every format.
                logger.LogInformation(new EventId(7), "Started {Name} with {Count} channels", "Level", 2);
                // The first scope is structured with Step = 3, and the second is a bare object
                // with no names to carry.
                using (logger.BeginScope("Sweep {Step}", 3))
                using (logger.BeginScope(42))
                {
                    // No event id is given here, so it is written as 0.
                    logger.LogError("Overload");
                }
            }
        }

        [Fact]
        public void RawEntriesAreOneLineEach()
        {
            var path = TempFile();
            LogTwo(new FileLogRecordExporter(new FileExporterOptions { FilePath = path, FileExportType = FileExportType.Raw }));

            var lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            // A raw line holds the level, category, event id and timestamp before the formatted
            // message.
            Assert.StartsWith("Info : Meas [7] @ ", lines[0]);
            Assert.EndsWith(" Started Level with 2 channels", lines[0]);
            Assert.StartsWith("Error: Meas [0] @ ", lines[1]);
            Assert.EndsWith(" Overload", lines[1]);
        }

        [Fact]
        public void JsonEntriesCarryLevelStateAndScopes()
        {
            var path = TempFile();
            LogTwo(new FileLogRecordExporter(new FileExporterOptions { FilePath = path, FileExportType = FileExportType.Json }));

            var entries = File.ReadAllLines(path).Select(l => JsonDocument.Parse(l).RootElement).ToArray();
            Assert.Equal(2, entries.Length);
            Assert.Equal("Information", entries[0].GetProperty("LogLevel").GetString());
            Assert.Equal(7, entries[0].GetProperty("EventId").GetInt32());
            Assert.Equal("Started Level with 2 channels", entries[0].GetProperty("Message").GetString());
            Assert.Equal("Level", entries[0].GetProperty("State").GetProperty("Name").GetString());
            Assert.Equal(2, entries[0].GetProperty("State").GetProperty("Count").GetInt32());
            // The first record was logged outside any scope, so its scope list is empty but
            // present.
            Assert.Equal(0, entries[0].GetProperty("Scopes").GetArrayLength());
            Assert.Equal("Error", entries[1].GetProperty("LogLevel").GetString());
            Assert.Equal(3, entries[1].GetProperty("Scopes")[0].GetProperty("Step").GetInt32());
            // The bare scope ends up under the key Scope as the string "42".
            Assert.Equal("42", entries[1].GetProperty("Scopes")[1].GetProperty("Scope").GetString());
        }

        [Fact]
        public void PrettyJsonSpansSeveralLines()
        {
            var path = TempFile();
            LogTwo(new FileLogRecordExporter(new FileExporterOptions { FilePath = path, FileExportType = FileExportType.Json, PrettyJson = true }));

            var text = File.ReadAllText(path);
            Assert.True(text.Split('\n').Length > 10);
            Assert.Contains("  \"LogLevel\": \"Error\"", text);
        }

        [Fact]
        public void ExportAfterDisposeFailsAndWarnsOnce()
        {
            var path = TempFile();
            // No FileExportType is set, so the exporter uses its default format.
            var exporter = new FileLogRecordExporter(new FileExporterOptions { FilePath = path });
            exporter.Dispose();
            LogTwo(exporter);

            var text = File.ReadAllText(path);
            // Splitting on the warning text and skipping the first piece leaves one piece per
            // occurrence, so exactly one warning was written for the two records.
            Assert.Single(text.Split(new[] { "still being invoked after it has been disposed" }, StringSplitOptions.None).Skip(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FileLogRecordExporter(new FileExporterOptions { FileExportType = (FileExportType)5 }));
        }
    }
}
