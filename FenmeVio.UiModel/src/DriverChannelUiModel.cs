using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the drivers of an impedance measurement: how many, and each driver's channel settings.
    /// </summary>
    public class DriverChannelUiModel : NotifiableBase
    {
        private readonly DriverCollectionSetting _drivers;

        public DriverChannelUiModel(DriverCollectionSetting drivers)
        {
            _drivers = drivers;
            _drivers.DriverCount.ValueChanged += (s, e) => RaisePropertyChanged(nameof(Drivers));
        }

        /// <summary>The number of drivers; the collection clamps what is set to the inputs there are.</summary>
        public IIntSetting DriverCountSetting => _drivers.DriverCount;

        public IReadOnlyList<DriverChannelSetting> Drivers => _drivers.ToList();
    }
}
