/*
 * Serializes each log record as one JSON object and appends it as a line to a shared
 * StringBuilder. BuildEntryText writes into a memory stream through a Utf8JsonWriter;
 * WriteLogRecord emits fixed top-level fields, then WriteState and WriteScopes add the record's
 * attributes and scopes, both passing key/value pairs through WriteKeyValuePairs and WriteValue.
 * Primitive values become JSON numbers, booleans or strings, and any other value is turned into a
 * string by StringFromValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using OpenTelemetry.Logs;

namespace DalleVex.Telemetry.Exporters.FileExporter
{
    /// <summary>
    /// Stringifies log entries in JSON format.
    /// </summary>
    public class JsonFileLogEntryTextBuilder : IFileLogEntryTextBuilder
    {
        /// <summary>
        /// Only Indented is set, so with prettyJson one entry spans several lines; otherwise each
        /// entry is a single line.
        /// </summary>
        private readonly JsonWriterOptions jsonWriterOptions;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="prettyJson">Flag stating whether the JSON should be serialized nicely.</param>
        public JsonFileLogEntryTextBuilder(bool prettyJson)
        {
            jsonWriterOptions = new JsonWriterOptions()
            {
                Indented = prettyJson
            };
        }

        /// <inheritdoc/>
        public void BuildEntryText(StringBuilder builder, LogRecord logRecord)
        {
            using var memoryStream = new MemoryStream();

            // The writer is flushed and disposed before the stream is read, so all buffered bytes
            // have reached the stream.
            using (var writer = new Utf8JsonWriter(memoryStream, jsonWriterOptions))
            {
                WriteLogRecord(writer, logRecord);
                writer.Flush();
            }

            // GetBuffer returns the whole backing array, which can be longer than the data
            // written, so only the first Length bytes are decoded.
            builder.AppendLine(Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length));
        }

        private static void WriteLogRecord(Utf8JsonWriter writer, LogRecord logRecord)
        {
            // The timestamp is converted to the machine's local time and written in the round-trip
            // "o" format, which keeps the offset, using the invariant culture.
            writer.WriteStartObject();

            // Write top-level attributes.
            writer.WriteString("Timestamp", logRecord.Timestamp.ToLocalTime().ToString("o", CultureInfo.InvariantCulture));
            writer.WriteNumber("EventId", logRecord.EventId.Id);
            writer.WriteString("TraceId", logRecord.TraceId.ToHexString());
            writer.WriteString("SpanId", logRecord.SpanId.ToHexString());
            writer.WriteString("TraceFlags", logRecord.TraceFlags.ToString());
            writer.WriteString("Category", logRecord.CategoryName);
            // A null SeverityText is written as "Unknown", while a null FormattedMessage is
            // written as a JSON null for Message.
            writer.WriteString("LogLevel", logRecord.SeverityText ?? "Unknown");
            writer.WriteString("Message", logRecord.FormattedMessage);

            // The Exception property appears only when there is one; ToString includes its type,
            // message and stack trace.
            if (logRecord.Exception != null)
            {
                writer.WriteString("Exception", logRecord.Exception.ToString());
            }

            // Write attributes.
            WriteState(writer, logRecord);
            // Scopes are written after State, and the "Scopes" array is always present, empty when
            // the record has no scopes.
            WriteScopes(writer, logRecord);

            writer.WriteEndObject();
        }

        private static void WriteScopes(Utf8JsonWriter writer, LogRecord logRecord)
        {
            writer.WritePropertyName("Scopes");
            writer.WriteStartArray();

            // ForEachScope calls the local function once per scope; the string state argument is
            // not used by the callback.
            logRecord.ForEachScope(ProcessScopeInfo, string.Empty);

            writer.WriteEndArray();

            void ProcessScopeInfo(LogRecordScope logScope, string state)
            {
                if (logScope.Scope is IEnumerable<KeyValuePair<string, object>> scopeItems)
                {
                    writer.WriteStartObject();
                    WriteKeyValuePairs(writer, scopeItems);
                    writer.WriteEndObject();
                }
                else
                {
                    // Inside the array a property needs its own object, as the key/value scopes have.
                    writer.WriteStartObject();
                    // A null scope becomes an object whose Scope property is null.
                    writer.WriteString("Scope", logScope.Scope?.ToString());
                    writer.WriteEndObject();
                }
            }
        }

        private static void WriteState(Utf8JsonWriter writer, LogRecord logRecord)
        {
            // When Attributes is null the "State" property is left out entirely rather than
            // written as null or empty.
            if (logRecord.Attributes != null)
            {
                writer.WriteStartObject("State");
                WriteKeyValuePairs(writer, logRecord.Attributes);
                writer.WriteEndObject();
            }
        }

        private static void WriteKeyValuePairs(Utf8JsonWriter writer, IEnumerable<KeyValuePair<string, object>> values)
        {
            foreach (KeyValuePair<string, object> item in values)
            {
                writer.WritePropertyName(item.Key);
                WriteValue(writer, item.Value);
            }
        }

        private static void WriteValue(Utf8JsonWriter writer, object value)
        {
            // A char is written as a one-character string; any type not listed, such as nint,
            // DateTime or Guid, goes through StringFromValue and ends up as a JSON string.
            switch (value)
            {
                case null:
                    writer.WriteNullValue();
                    break;
                case string stringValue:
                    writer.WriteStringValue(stringValue);
                    break;
                case bool boolValue:
                    writer.WriteBooleanValue(boolValue);
                    break;
                case byte byteValue:
                    writer.WriteNumberValue(byteValue);
                    break;
                case sbyte sbyteValue:
                    writer.WriteNumberValue(sbyteValue);
                    break;
                case char charValue:
                    writer.WriteStringValue(charValue.ToString());
                    break;
                case decimal decimalValue:
                    writer.WriteNumberValue(decimalValue);
                    break;
                case double doubleValue:
                    writer.WriteNumberValue(doubleValue);
                    break;
                case float floatValue:
                    writer.WriteNumberValue(floatValue);
                    break;
                case int intValue:
                    writer.WriteNumberValue(intValue);
                    break;
                case uint uintValue:
                    writer.WriteNumberValue(uintValue);
                    break;
                case long longValue:
                    writer.WriteNumberValue(longValue);
                    break;
                case ulong ulongValue:
                    writer.WriteNumberValue(ulongValue);
                    break;
                case short shortValue:
                    writer.WriteNumberValue(shortValue);
                    break;
                case ushort ushortValue:
                    writer.WriteNumberValue(ushortValue);
                    break;
                default:
                    writer.WriteStringValue(StringFromValue(value));
                    break;
            }
        }

        private static string StringFromValue(object value)
        {
            // Byte arrays become base64, so the bytes 1, 2, 3 give "AQID".
            if (value is byte[] byteArray)
            {
                return Convert.ToBase64String(byteArray);
            }
            else
            {
                // IConvertible covers types such as DateTime and enums, formatted with the
                // invariant culture so the output does not depend on the machine's locale.
                if (value is IConvertible convertibleValue)
                {
                    return convertibleValue.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Other types, such as Guid or collections, use their TypeDescriptor
                    // converter; if that yields null, the plain ToString result is used instead.
                    return System.ComponentModel.TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value) ?? value.ToString();
                }
            }
        }
    }
}
