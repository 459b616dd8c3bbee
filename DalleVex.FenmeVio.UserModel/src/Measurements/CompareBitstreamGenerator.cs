/*
 * Wraps a square-wave generator state as a batch sine/arbitrary generator for comparing an encoded
 * bitstream, and adds waveform-file details to reports. The constructor hands the context's setup
 * and generator to the base class and keeps the generator. The frame counts, the report settings
 * and the change event then all read that generator's arbitrary-waveform metadata. When no
 * metadata is loaded, both counts fall back to 0.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class CompareBitstreamGenerator : BatchSineArbGenerator, ICompareEncodedBitstreamGenerator
    {
        private readonly SquareGeneratorKind _generator;

        internal CompareBitstreamGenerator(CompareBitstreamContext context)
            : base(context.SetupContext, context.Generator, null)
        {
            _generator = context.Generator;
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            // Waveform and frame entries are written only while the waveform selector is active;
            // otherwise only the base settings appear.
            if (IsWaveformSelectorActive)
            {
                WfmFileInfo info = _generator.ArbWfmSettings.MetaData.Value;
                string infoDescription = info == null ? string.Empty : info.Description;
                section.AddSetting(FenmeVio.Reports.ReportLabel.Waveform, infoDescription);
                // With 12 usable frames of 20 total this writes "12/20"; zero usable frames writes
                // "----" even when the total is nonzero.
                string length = UsableFrameCount > 0 ? $"{UsableFrameCount}/{TotalFrameCount}" : "----";
                section.AddSetting(FenmeVio.Reports.ReportLabel.Frames, length);
            }
        }

        public override string OpenFilesFilter
        {
            get
            {
                return FileFilterFunctions.GetWaveformFileFilter(false, true);
            }
        }

        public int TotalFrameCount
        {
            // ReSharper disable once PossibleNullReferenceException
            get { return InvokeServices.DoInvoke(() => _generator.ArbWfmSettings.MetaData.Value == null ? 0 : _generator.ArbWfmSettings.MetaData.Value.TotalDurationInBursts); }
        }

        public int UsableFrameCount
        {
            // ReSharper disable once PossibleNullReferenceException
            get { return InvokeServices.DoInvoke(() => _generator.ArbWfmSettings.MetaData.Value == null ? 0 : _generator.ArbWfmSettings.MetaData.Value.GetUsableDurationInBursts()); }
        }

        public event EventHandler FrameCountChanged
        {
            // Handlers attach to the metadata's ValueChanged, so they fire when the loaded
            // waveform metadata changes, and both frame counts are derived from that metadata.
            add { ((IScalarKind)_generator.ArbWfmSettings.MetaData).ValueChanged += value; }
            remove { ((IScalarKind)_generator.ArbWfmSettings.MetaData).ValueChanged -= value; }
        }
    }
}
