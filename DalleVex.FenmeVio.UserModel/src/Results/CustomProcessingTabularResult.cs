/*
 * Tabular data result for custom processing. After the base constructor runs, it builds a
 * CustomProcessingProperties from the config's property names, its property-variable and
 * active-type lookups, and the setup's unit references, then registers that object with
 * AddCustomResultProperties. SourceDataType reports XY or tabular data from the source graph's
 * view type. Dispose releases the properties object before disposing the base.
 */
using System.Drawing.Design;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.CustomProcessing;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal class CustomProcessingTabularResult : TabularDataResult, ICustomProcessingTabularResult
    {
        public CustomProcessingTabularResult(ResultParameters resultParameters, CustomProcessingDataTableResultKind config)
            : base(resultParameters, config, HelpContextId.CustomProcessingDataTableResult)
        {
            _properties = new CustomProcessingProperties(resultParameters.Setup, config.Properties.PropertyNames, 
                config.Properties.GetPropertyVar, config.Properties.GetPropertyActiveType, resultParameters.Setup.UnitReferences);
            AddCustomResultProperties(_properties);
        }

        private CustomProcessingProperties _properties;

        public ICustomProcessingProperties Properties
        {
            get { return _properties; }
        }

        public CustomProcessingSourceDataType SourceDataType
        {
            // Source is cast to ISequenceResultGraph, so a source of any other type throws here.
            get { return InvokeServices.DoInvoke(() => ((ISequenceResultGraph) Source).ViewType.IsXy()
                ? CustomProcessingSourceDataType.XySourceData
                : CustomProcessingSourceDataType.TabularSourceData); }
        }

        protected override void Dispose(bool disposing)
        {
            _properties.Dispose();
            // After disposal, Properties returns null.
            _properties = null;
            base.Dispose(disposing);
        }
    }
}
