/*
 * Two results, a meter result and a derived meter result, that each carry a set of custom
 * processing properties. Each builds a CustomProcessingProperties from the setup, the kind's
 * property names, its per-property getters and the setup's unit references, then registers it
 * through AddCustomResultProperties. Both classes expose the properties through Properties and
 * dispose them before calling the base dispose.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class CustomProcessingMeterResult : MeterResult, ICustomProcessingMeterResult
    {
        CustomProcessingProperties _properties;

        public CustomProcessingMeterResult(ResultParameters resultParams, CustomProcessingMeterResultKind meterConfig)
            : base(resultParams, meterConfig)
        {
            // The kind's GetPropertyVar and GetPropertyActiveType are passed as method groups, so
            // the properties object calls back into the kind's property set.
            _properties = new CustomProcessingProperties(
                resultParams.Setup,
                meterConfig.Properties.PropertyNames,
                meterConfig.Properties.GetPropertyVar,
                meterConfig.Properties.GetPropertyActiveType,
                resultParams.Setup.UnitReferences);
            AddCustomResultProperties(_properties);
        }

        public ICustomProcessingProperties Properties => this._properties;

        protected override void Dispose(bool disposing)
        {
            // The properties are disposed before the base class is disposed.
            _properties.Dispose();
            _properties = null;
            base.Dispose(disposing);
        }
    }

    class CustomProcessingMeterDerivedResult : DerivedMeterResultBase, ICustomProcessingDerivedMeterResult
    {
        CustomProcessingProperties _properties;
        public CustomProcessingMeterDerivedResult(ResultParameters resultParams, CustomProcessingDerivedMeterResultKind meterConfig) : base(resultParams, meterConfig)
        {
            _properties = new CustomProcessingProperties(
                resultParams.Setup,
                meterConfig.Properties.PropertyNames,
                meterConfig.Properties.GetPropertyVar,
                meterConfig.Properties.GetPropertyActiveType,
                resultParams.Setup.UnitReferences);
            AddCustomResultProperties(_properties);
        }

        public ICustomProcessingProperties Properties => this._properties;

        public CustomProcessingSourceDataType SourceDataType
        {
            get
            {
                // Source must be an ISequenceResultGraph, or the cast throws InvalidCastException.
                // An XY view type reports XYGraph, and any other view type reports Meter.
                return ((ISequenceResultGraph)Source).ViewType.IsXy() ? CustomProcessingSourceDataType.XYGraph : CustomProcessingSourceDataType.Meter;
            }
        }

        protected override void Dispose(bool disposing)
        {
            _properties.Dispose();
            _properties = null;
            base.Dispose(disposing);
        }
    }
}
