using System;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel.DataSets
{
    /// <summary>
    /// One row of the data sets grid: a data set of the result collection by its name, whether the results use it
    /// (IsEnabled, kept by the collection) and whether the row is selected in the grid.
    /// </summary>
    public class DataSetUiModel : DisposableNotifiableBase
    {
        private ResultCollection _resultCollection;
        private bool _isSelected;

        public DataSetUiModel(DataSet dataSet, ResultCollection resultCollection)
        {
            DataSet = dataSet;
            _resultCollection = resultCollection;
            _resultCollection.DataSetEnabledChanged += OnDataSetEnabledChanged;
        }

        public DataSet DataSet { get; }

        public string Name => DataSet.Name;

        public bool IsEnabled
        {
            get => _resultCollection != null && _resultCollection.GetDataSetEnabled(DataSet);
            set => _resultCollection?.SetDataSetEnabled(DataSet, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetValue(ref _isSelected, value);
        }

        private void OnDataSetEnabledChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsEnabled));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _resultCollection != null)
            {
                _resultCollection.DataSetEnabledChanged -= OnDataSetEnabledChanged;
                _resultCollection = null;
            }
        }
    }
}
