/*
 * Adds a show-VAD checkbox and a playback split button, active per ShowVadActive, to a POLQA
 * acquired-waveform result. Its playback menu is built by the PESQ model's static
 * ShowWaveformPlaybackMenu, with the channel count capped at the licensed number.
 */
namespace DalleVex.FenmeVio.UiModel
{
	using System.Windows.Forms;
	using Components;
	using Controls;
	using Properties;
	using State.Statebase.Statevars.Concrete;
	using UserModel.Results;
	using System;

	internal class PolqaAcquiredWaveformResultUiModel : ResultControlsUiModel
	{
		private APContextMenuStrip _playbackMenu;

		public PolqaAcquiredWaveformResultUiModel(PolqaAcquiredWaveformResult result)	: base(result)
		{
		}

		public override void Dispose()
		{
			if (_playbackMenu != null)
			{
				_playbackMenu.Dispose();
				_playbackMenu = null;
			}
			base.Dispose();	
		}

		private PolqaAcquiredWaveformResult Result
		{
			get	{return (PolqaAcquiredWaveformResult) base.Result;}
		}

		public override void AddControls()
		{
			ControlList.AddCheckbox(Result.ShowVadSetting, Resources.ShowVAD);
			ControlList.AddSplitButton(Resources.Playback, OnSelectAcquiredWaveformsSplit, Result.ShowVadActive);
			base.AddControls();
		}

		private void OnSelectAcquiredWaveformsSplit(object sender, EventArgs e)
		{
			// A licensed count of zero or less leaves the cap null, so every channel is written;
			// with 2 licensed channels, only channels 0 and 1 of each data set are written.
			int? numChannel = null;
			if (Result.Context.Settings.NumberLicensedChannels > 0)
			{
				numChannel = Result.Context.Settings.NumberLicensedChannels;
			}

			_playbackMenu = _playbackMenu ?? new APContextMenuStrip();
			PesqAcquiredWaveformResultUiModel.ShowWaveformPlaybackMenu((Control)sender, _playbackMenu, Result.ActiveGraphChannels, Result.Context.GetAcquisitionScalingFactor, Result.Context.GetAcquiredWaveforms, numChannel);
		}
	}
}
