using FenmeVio.UiModel.Common;
using DalleVex.API;

namespace FenmeVio.UiModel.Results
{
    /// <summary>Defines a class for managing the selection of primary results.</summary>
    public class ResultTypeUiModel : DisposableNotifiableBase
    {
        /// <summary>
        /// Selection state used by the result-type picker; it holds no result model itself.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// When set it replaces the type's own name in the display.
        /// </summary>
        private string _overrideName;

        /// <summary>Initialize a new instance of <see cref="ResultTypeUiModel" />.</summary>
        /// <param name="measurementResultType">A <see cref="MeasurementResultType" />.</param>
        /// <param name="overrideName">A primary result model name.</param>
        public ResultTypeUiModel(MeasurementResultType measurementResultType, string overrideName)
        {
            _overrideName = overrideName;
            MeasurementResultType = measurementResultType;
        }

        /// <summary>Initialize a new instance of <see cref="ResultTypeUiModel" />.</summary>
        /// <param name="measurementResultType">A <see cref="MeasurementResultType" />.</param>
        public ResultTypeUiModel(MeasurementResultType measurementResultType)
        {
            MeasurementResultType = measurementResultType;
        }

        /// <summary>Gets a <see cref="MeasurementResultType" />.</summary>
        public MeasurementResultType MeasurementResultType { get; private set; }

        /// <summary>Gets or sets a value indicating whether or not the result type is selected.</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetValue(ref _isSelected, value, nameof(IsSelected)); }
        }

        /// <summary>Gets a result name.</summary>
        public string Name => _overrideName ?? MeasurementResultType.Name;

        /// <summary>Override method to handle cleanup.</summary>
        /// <param name="disposing">A value indicating whether or not the object has been disposed.</param>
        protected override void Dispose(bool disposing)
        {
            _overrideName = null;
            _isSelected = false;
            // Cleared on dispose, so Name and ToString throw afterwards when there is no override.
            MeasurementResultType = null;

            base.Dispose(disposing);
        }

        /// <summary>Returns a string representation of the <see cref="ResultTypeUiModel" />.</summary>
        /// <returns>A string representation of the <see cref="ResultTypeUiModel" />.</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
