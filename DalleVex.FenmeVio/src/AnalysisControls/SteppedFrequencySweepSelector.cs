/*
 * Adapts a stepped frequency sweep settings object to ISignalSelector. Names, selection, file
 * loading and change notification all forward to that object, and the wrapper holds no other
 * state.
 */
using System;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.AnalysisControls
{
	internal class SteppedFrequencySweepSelector : ISignalSelector
	{
	private readonly SteppedFrequencySweepSignalSettings _settings;

		public SteppedFrequencySweepSelector(SteppedFrequencySweepSignalSettings m)
		{
			_settings = m;
		}

		public string[] SignalNames => _settings.SignalNames;

		public string SelectedSignal
		{
			get => _settings.SelectedSignal;
			set => _settings.SelectedSignal = value;
		}

		public bool CanCreateNewSignals => true;

		public bool CanEditSelectedSignal => _settings.CanEditSelectedSignal;

		public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
		{
			_settings.LoadSignalFileFromUi(fileName, replaceFile);
		}

		public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
		{
			_settings.SelectSignalHandle(signalHandle, selectIntoGenerator);
		}

		/// <summary>
		/// Handlers are attached to the settings object itself, so subscribers stay registered
		/// there rather than on this wrapper.
		/// </summary>
		public event EventHandler SignalDefinitionChanged
		{
			add => _settings.SignalDefinitionChanged += value;
			remove => _settings.SignalDefinitionChanged -= value;
		}

		public void CreateNewSignalDefinition(bool selectIntoGenerator)
		{
			using (var dlg = new CreateFlexSweepDialog(this))
			{
				// The new definition is edited only after the user confirms with OK.
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					dlg.EditNewDefinition(false);
			}
		}
	}
}
