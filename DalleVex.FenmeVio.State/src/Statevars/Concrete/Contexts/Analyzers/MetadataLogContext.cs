using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a digital metadata recorder.</summary>
    [MeasurementContext(MeasurementType.MetadataRecorder)]
    public class MetadataLogContext : MeasurementContextKind<SquareGeneratorKind, MetadataLogSettingsKind>
    {
        public MetadataLogContext()
            : base(new SquareGeneratorKind(), new MetadataLogSettingsKind())
        {
        }

        /// <summary>
        /// The metadata log: a reading of the digital input's metadata at the end of each
        /// acquisition's length (<see cref="MeasurementContextKind.RunSampleCount"/> samples) over
        /// the sweep time, the first after the run's acquisition, in the order they came, each
        /// at its tick's time from the recording's start.
        /// </summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            if (!(result is MetadataResultKind))
                return base.ComputeOwnResult(result, input, held, index);
            double interval = RunSampleCount / RunSampleRate;
            int count = Math.Max(1, (int)Math.Floor(Settings.SweepTime.Value / interval + 1e-9));
            var readings = new List<DigitalMetaDataReading>();
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 0; i < count; i++)
            {
                int wait = (int)(i * interval * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                    Thread.Sleep(wait);
                readings.Add(SetupContext.ReadDigitalMetadata(i * interval));
            }
            return new MetaDataResults(readings);
        }
    }
}
