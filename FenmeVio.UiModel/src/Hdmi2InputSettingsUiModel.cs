/*
 * Backs the HDMI input settings view. The CEC and bit depth settings come straight from the
 * settings object, while the EDID choice list is rebuilt from the settings' available EDIDs with a
 * browse entry added at the end. The list is filled once at construction and again whenever the
 * shared blob store reports a change. After each rebuild, both the list and the selected EDID are
 * announced again. Disposing detaches the blob store handler.
 */
using System.Collections.Specialized;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
	public class Hdmi2InputSettingsUiModel : ConnectorUiModel
	{
		private readonly Hdmi2InputSettings _settings;

		public BoolSetting DisableCecPassthroughSetting => _settings.DisableCecSetting;

		public IntSetting InputBitDepthSetting => _settings.DigitalInputBitDepthSetting;

		public EnumSetting<CecDeviceType> CecLogicalAddressSetting => _settings.CecLogicalAddressSetting;

		private static readonly string BrowseForFileItem = ResourceService.GetString(ResourceString.BrowseEllipsis);

		public BoolSetting UseAuxOutEdid => _settings.UseAuxOutEdidSetting;

		public ObservableList<string> AvailableEdids { get; } = new ObservableList<string>();

		public Hdmi2InputSettingsUiModel(Hdmi2InputSettings settings)
		{
			_settings = settings;

			LoadAvailableEdids();

			BlobStore.Changed += BlobStoreOnChanged;
		}

		public string SelectedEdidItem=>_settings.SelectedEdid;

		private void BlobStoreOnChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnEdidChanged();
		}

		private void OnEdidChanged()
		{
			LoadAvailableEdids();
			RaisePropertyChanged(nameof(AvailableEdids));
			RaisePropertyChanged(nameof(SelectedEdidItem));
		}

		private void LoadAvailableEdids()
		{
			using (var pl = AvailableEdids.DelayNotification())
			{
				pl.Clear();
				pl.AddRange(_settings.AvailableEdids);               
				// The browse entry always comes last, after every stored EDID, so an empty store
				// still gives a list with one item.
				pl.Add(BrowseForFileItem);
			}
		}

		protected override void Dispose(bool disposing)
		{
			BlobStore.Changed -= BlobStoreOnChanged;
			base.Dispose(disposing);
		}
	}
}
