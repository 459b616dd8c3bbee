/*
 * Holds one measurement's export choices: which of 16 input channels and which named results to
 * export, plus data type, data index and an append flag. Channel and result accessors run through
 * InvokeServices.DoInvoke, and result toggles write into the result objects listed by the result
 * collection.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    internal class MeasurementExportSettings : MarshalByRefObject, IMeasurementExportSettings
    {
        /// <summary>
        /// Each entry starts true in the constructor, and the accessors check indexes against this
        /// array's length.
        /// </summary>
        internal readonly bool[] Channels = new bool[16];
        internal readonly List<ImportExportResult> Results;

        private int _dataIndex;

        public MeasurementExportSettings(ResultCollection results)
        {
            for (int i = 0; i < Channels.Length; i++)
                Channels[i] = true;

            // Keeps the list reference, so Checked changes made here act on the same
            // ImportExportResult objects.
            Results = results.ImportExportResultsList;
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(ch, this.Channels.Length);
                this.Channels[ch] = enabled;
            });
        }

        public void SetChannelEnabled(InputChannelIndex ch, bool enabled)
        {
            // The enum is cast to its integer index, so the range check in the int overload
            // applies.
            SetChannelEnabled((int)ch, enabled);
        }

        public bool GetChannelEnabled(int ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(ch, this.Channels.Length);
                return this.Channels[ch];
            });
        }

        public bool GetChannelEnabled(InputChannelIndex ch)
        {
            return GetChannelEnabled((int)ch);
        }

        public SourceDataType DataType { get; set; }

        public int DataIndex
        {
            get => _dataIndex;
            // Values below 1 are clamped, so setting 0 or -5 stores 1; before any set, the field
            // holds 0.
            set => _dataIndex = Math.Max(1, value);
        }

        public bool AppendIfExists { get; set; }

        public string[] ResultNames
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Results.Select(r => r.Name).ToArray();
                });
            }
        }

        public void SetResultEnabled(string resultName, bool enabled)
        {
            InvokeServices.DoInvoke(() =>
            {
                foreach (ImportExportResult res in Results)
                {
                    // Names match case-insensitively with invariant culture, e.g. "level" finds
                    // "Level"; only the first match is changed.
                    if (string.Compare(resultName, res.Name, StringComparison.InvariantCultureIgnoreCase) != 0)
                        continue;

                    res.Checked = enabled;
                    return;
                }

                // Reached when no result name matches; the error is raised inside DoInvoke.
                throw ApiExtensions.MakeException(APError.InvalidDataSpecified);
            });
        }

        public bool GetResultEnabled(string resultName)
        {
            return InvokeServices.DoInvoke(() =>
            {
                foreach (ImportExportResult res in Results)
                {
                    if (string.Compare(resultName, res.Name, StringComparison.InvariantCultureIgnoreCase) != 0)
                        continue;

                    // Returns the first matching result's state; an unknown name throws as in
                    // SetResultEnabled.
                    return res.Checked;
                }

                throw ApiExtensions.MakeException(APError.InvalidDataSpecified);
            });
        }
    }
}
