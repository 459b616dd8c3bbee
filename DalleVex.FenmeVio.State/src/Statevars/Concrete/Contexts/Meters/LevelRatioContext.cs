/*
 * Sets up the level ratio meter context with LevelRatioSettingsKind in place of the default
 * settings, and with level ratio settling. Every channel is referred to the single reference
 * channel chosen in those settings. The typed Settings property relies on the constructor always
 * passing that settings type.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a level ratio meter.</summary>
    [MeasurementContext(MeasurementType.LevelRatio)]
    public class LevelRatioContext : SinusoidalMeasurementContextWithGenerator, ISettlingInfo
    {
        public LevelRatioContext()
            : base(null, new LevelRatioSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.LevelRatio));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>Every channel's level is against the reference channel's.</summary>
        protected override int ReferenceChannel(int channel, AxisDataType axis)
        {
            // Ignores both arguments: with RefChannel at 0, channel 3 on any axis is measured
            // against channel 0.
            return Settings.RefChannel.Value;
        }

        public new LevelRatioSettingsKind Settings
        {
            // The cast cannot fail, because the constructor always passes a
            // LevelRatioSettingsKind.
            get { return (LevelRatioSettingsKind)base.Settings; }
        }
    }
}
