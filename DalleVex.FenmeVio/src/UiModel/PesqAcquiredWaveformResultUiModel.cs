/*
 * Adds a show-dropouts checkbox and a playback split button to a PESQ acquired-waveform result,
 * and provides the playback-menu builder that the POLQA model also calls. On each playback click,
 * CreateWaveSamples deletes the old .wav files in the AcqWaves application-data folder. It then
 * writes one 16-bit mono wave file per channel of each distinct data set among the active graph
 * channels. ShowWaveformPlaybackMenu turns the resulting list into menu items whose Tag holds the
 * file path, and clicking an item plays that file. The context menu is created on first use,
 * cleared and refilled on every show, and disposed with the model.
 */
namespace DalleVex.FenmeVio.UiModel
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Forms;
	using API;
	using Common.Controls;
	using Compute;
	using Components;
	using Controls;
	using Core;
	using Om;
	using Om.Common;
	using Processing.Vector;
	using Properties;
	using Reports;
	using State;
	using State.Statebase.Statevars.Concrete;
	using UserModel;
	using UserModel.Results;
	using UserModel.Services;
	using System.Collections;
	using Math = System.Math;
	using ComponentUtility = Common.Controls.Utility;

	internal class PesqAcquiredWaveformResultUiModel : ResultControlsUiModel
	{
		private APContextMenuStrip _playbackMenu;

		public PesqAcquiredWaveformResultUiModel(PesqAcquiredWaveformResult result)
			: base(result)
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

		private PesqAcquiredWaveformResult Result
		{
			get { return (PesqAcquiredWaveformResult) base.Result; }
		}

		public override void AddControls()
		{
			ControlList.AddCheckbox(Result.ShowDropoutsSetting,Resources.ShowDropouts);
			// The playback button's active state follows ShowDropoutsActive from the result's
			// config.
			ControlList.AddSplitButton(Resources.Playback, OnSelectAcquiredWaveformsSplit, Result.Config.ShowDropoutsActive);
			base.AddControls();
		}

		private static ToolStripMenuItem AddContextMenuItem(ToolStripItemCollection items, string text, object tag, EventHandler itemClicked)
		{
			// Add(text, image, handler) returns a ToolStripItem; the cast relies on menu strips
			// creating ToolStripMenuItem items. A null handler gives an item that only hosts a
			// submenu.
			var item = (ToolStripMenuItem) items.Add(text, null, itemClicked);
			item.Tag = tag;
			return item;
		}

		/// <summary>
		/// Takes in a set of acquired waveforms across multiple dataChannels/dataSets (such as wide modes)
		/// Writes wav files so they can be played back by the known wav file playback method
		/// Generates a context menu allowing the user to select either a single waveform for playback or a Dataset
		/// containing multiple waveforms, from which the user selects which channel to listen to.
		/// </summary>
		internal static void ShowWaveformPlaybackMenu(Control menuOwner, APContextMenuStrip contextMenu, IEnumerable<GraphChannel> activeGraphChannels, Func<DataType, int, PesqContext.AcquisitionScalingFactorData> getScalingFactors, Func<DataType, int, OmDataChannelCollection> getAcquiredWaveforms, int? maxChannels)
		{
			string rootFolder = FilePath.GetApplicationDataPath("AcqWaves");
			// All files are written before any menu item exists, so every opening of the menu
			// regenerates them from the current data.
			var waveFileList = new List<WaveSampleDataFileInfo>(CreateWaveSamples(rootFolder, activeGraphChannels, getScalingFactors, getAcquiredWaveforms, maxChannels));
			contextMenu.Items.Clear();
			var dataSets = new List<DataSet>();
			foreach (WaveSampleDataFileInfo waveSampleDataFileInfo in waveFileList)
			{
				if (!dataSets.Contains(waveSampleDataFileInfo.dataSet))
				{
					dataSets.Add(waveSampleDataFileInfo.dataSet);
				}
			}

			// With one data set the channel items go straight into the menu. With several, each
			// data set gets a parent item with no tag or handler that holds its channels as a
			// submenu. An empty file list gives zero data sets, takes the else branch and shows an
			// empty menu.
			if (dataSets.Count == 1)
			{
				foreach (var waveSampleDataFileInfo in waveFileList)
				{
					AddContextMenuItem(contextMenu.Items, waveSampleDataFileInfo.ChannelName, waveSampleDataFileInfo.FileName, apControlStripMenu_WaveSelectClicked);
				}
			}
			else
			{
				foreach (var dataSet in dataSets)
				{
					var dataSetMenu = AddContextMenuItem(contextMenu.Items, dataSet.Name, null, null);
					foreach (var waveSampleDataFileInfo in waveFileList)
					{
						if (waveSampleDataFileInfo.dataSet.Equals(dataSet))
						{
							AddContextMenuItem(dataSetMenu.DropDownItems, waveSampleDataFileInfo.ChannelName, waveSampleDataFileInfo.FileName, apControlStripMenu_WaveSelectClicked);
						}
					}
				}
			}

			contextMenu.Show(menuOwner, new Point(0, menuOwner.Height));
		}


		private void OnSelectAcquiredWaveformsSplit(object sender, EventArgs e)
		{
			// Created once and then reused; ShowWaveformPlaybackMenu clears its items every time.
			_playbackMenu = _playbackMenu ?? new APContextMenuStrip();
			// A null maxChannels means every channel of each data set is written.
			ShowWaveformPlaybackMenu((Control)sender, _playbackMenu, Result.ActiveGraphChannels, Result.Context.GetAcquisitionScalingFactor, Result.Context.GetAcquiredWaveforms, null);
		}


		/// <summary>
		/// Plays the wave file whose path is stored in the clicked menu item's tag.
		/// </summary>
		static void apControlStripMenu_WaveSelectClicked(object sender, System.EventArgs e)
		{
			ToolStripItem toolStripItem = ((ToolStripItem)sender);
			string waveFileName = (string)(toolStripItem).Tag;
			ComponentUtility.PlayWaveformFileWithProgressDialog(toolStripItem.Owner.FindOwnerForm(), waveFileName);
		}

		private class WaveSampleDataFileInfo
		{
			public DataSet dataSet;
			public string FileName;
			public string ChannelName;
		}

		static IEnumerable<WaveSampleDataFileInfo> CreateWaveSamples(string pathname, IEnumerable<GraphChannel> activeGraphChannels, Func<DataType, int, PesqContext.AcquisitionScalingFactorData> getScalingFactors, Func<DataType, int, OmDataChannelCollection> getAcquiredWaveforms, int? maxChannels)
		{
			// dataSets makes each data set be processed once, using the first graph channel seen
			// for it; later graph channels from the same data set are skipped.
			var dataSets = new List<DataSet>();
			var waveFileList = new List<WaveSampleDataFileInfo>();

			//Clear out any previous audio .wav files
			if (Directory.Exists(pathname))
			{
				// Any failure while deleting old files is swallowed, and file generation carries
				// on.
				try
				{
					foreach (string file in Directory.GetFiles(pathname, "*.wav"))
					{
						File.Delete(file);
					}
				}
				catch (Exception)
				{
				}
			}
			// index runs across all data sets so file names stay distinct; for example, two data
			// sets with 2 channels each produce acqwaveform0.wav through acqwaveform3.wav.
			int index = 0;
			foreach (GraphChannel graphChannel in activeGraphChannels)
			{
				var dataSet = graphChannel.DataSet;
				if (!dataSets.Contains(graphChannel.DataSet))
				{
					dataSets.Add(graphChannel.DataSet);
					var datachannels = getAcquiredWaveforms(graphChannel.DataType, graphChannel.DataIndex);

					var dataArrays = datachannels.GetData();

					var acquisitionScalingFactorData = getScalingFactors(graphChannel.DataType, graphChannel.DataIndex);

					double[] acquisitionScalingFactors = acquisitionScalingFactorData.acqScalingFactors;

					// The sample interval comes from the first two X values of the first channel
					// and is used for every channel. For example, a step of 0.00002 s gives a
					// frequency of 50000. At least two points are required.
					double timeIncrement = (dataArrays[0].XValues[1] - dataArrays[0].XValues[0]);
					double frequency = 1 / timeIncrement;
					// Despite its name, samplesPerSecond holds the number of Y values in the first
					// channel.
					int samplesPerSecond = dataArrays[0].YValues.Length;
					var length = dataArrays.Length;
					// Only a positive maxChannels caps the count. With 4 arrays and maxChannels 2,
					// channels 0 and 1 are written; null, 0 or a negative value writes all 4.
					if (maxChannels.HasValue && maxChannels.Value > 0)
						length = Math.Min(maxChannels.Value, dataArrays.Length);
					// The record length in seconds; for example, 100000 samples at 50000 Hz gives
					// 2 s.
					var duration = samplesPerSecond / frequency;
					var timeDivisor = (int)Math.Ceiling(duration / (samplesPerSecond / frequency));
					for (int channel = 0; channel < length; channel++)
                    {
						var data = new double[1][];
						// ToArray copies the Y values, so the scaling below works on a copy, not
						// on the acquired array.
						data[0] = dataArrays[channel].YValues.ToArray();
						// When scaling factors exist, channel i is divided by factor i; for
						// example, a sample of 0.5 with factor 2 becomes 0.25. The factor array
						// needs an entry for each channel written.
						data[0] = (acquisitionScalingFactors != null) ? (new MathArray(data[0]) / acquisitionScalingFactors[channel]).Data : data[0];
						string filename =	Path.Combine(pathname, string.Format("acqwaveform{0}.wav", index++));
						// data holds a single row, so each file gets one audio channel.
						WriteWaveFile.QuantizeAndWriteWaveFile(frequency, samplesPerSecond, filename, true, WavExportBitDepth.Bits16, RecordedAudioType.Analog, timeDivisor, 1, false, data, null);
						// Channel numbers shown to the user are 1-based and restart for each data
						// set.
						waveFileList.Add(new WaveSampleDataFileInfo { FileName=filename, ChannelName= ResourceService.GetString(ResourceString.ChannelNumber, channel + 1),dataSet=dataSet });
					}
				}
			}

			return waveFileList;
		}
	}
}
