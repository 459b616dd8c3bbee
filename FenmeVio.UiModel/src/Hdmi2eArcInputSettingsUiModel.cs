/*
 * Backs the HDMI eARC input settings view. Bit depth, frequency scaling and fixed sample rate come
 * straight from the settings object. The capability data structure choice list is rebuilt from the
 * settings at construction and whenever the shared blob store changes. Each rebuild announces both
 * the list and the selected item again, and Dispose detaches the blob store handler.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;

namespace FenmeVio.UiModel
{
	public class Hdmi2eArcInputSettingsUiModel : ConnectorUiModel
	{
		private readonly Hdmi2eArcInputSettings settings;

		public IntSetting BitDepthSetting => settings.DigitalInputBitDepthSetting;

		public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting => settings.InputFrequencyScalingTypeSetting;

		public IDoubleSetting FixedRateSetting => settings.FixedInputSampleRateSetting;

		public string SelectedCdsItem => settings.SelectedCapabilityDataStructure;

		public ObservableList<string> AvailableCapabilityDataStructs { get; } = new ObservableList<string>();

		public Hdmi2eArcInputSettingsUiModel(Hdmi2eArcInputSettings settings)
		{
			this.settings = settings;

			LoadAvailableCds();

			BlobStore.Changed += BlobStoreOnChanged;
		}

		private void BlobStoreOnChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnAvailableCapabilityDataStructsChanged();
		}

		private void OnAvailableCapabilityDataStructsChanged()
		{
			LoadAvailableCds();
			RaisePropertyChanged(nameof(AvailableCapabilityDataStructs));
			// The selection is announced again so bindings read it after the list has been
			// rebuilt.
			RaisePropertyChanged(nameof(SelectedCdsItem));
		}

		private void LoadAvailableCds()
		{
			// The list has a none-selected entry at the start and a browse entry at the end, so
			// with no stored structures it holds exactly these two items.
			using (var pl = AvailableCapabilityDataStructs.DelayNotification())
			{
				pl.Clear();
				pl.Add(ResourceString.NoneSelected.ToResourceString());
				pl.AddRange(settings.AvailableCapabilityDataStructures);
				pl.Add(ResourceString.BrowseEllipsis.ToResourceString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			BlobStore.Changed -= BlobStoreOnChanged;
			base.Dispose(disposing);
		}

	}
}
