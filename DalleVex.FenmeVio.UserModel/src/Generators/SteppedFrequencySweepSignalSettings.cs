using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	/// <summary>
	/// Which stepped frequency sweep signal a generator plays or an analyzer expects: one of the standard sweeps by
	/// name, or a sweep definition file of the project (a parsed or unparsed external sweep blob) by its blob name.
	/// </summary>
	public class SteppedFrequencySweepSignalSettings : MarshalByRefObject, IDisposable
	{
		private FrequencySweepSignalSettingsKind _settings;
		private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;

		public SteppedFrequencySweepSignalSettings(FrequencySweepSignalSettingsKind settings, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
		{
			_settings = settings;
			_unitRefs = unitRefs;
			_settings.Signal.ValueChanged += OnSignalChanged;
			_settings.SignalHandle.ValueChanged += OnSignalChanged;
		}

		/// <summary>Raised when another signal is selected, so the definition shown is read again.</summary>
		public event EventHandler SignalDefinitionChanged;

		/// <summary>The standard sweep selected (ExternalTable while a definition file is).</summary>
		public IEnumKind_ReadOnly<FrequencySweepSignalType> SignalVar => _settings.Signal;

		private bool IsExternal => _settings.IsExternal;

		/// <summary>Only a definition file of the project is edited; the standard sweeps are fixed.</summary>
		public bool CanEditSelectedSignal => InvokeServices.DoInvoke(() => IsExternal);

		/// <summary>The standard sweeps by name, then the project's sweep definition files.</summary>
		public string[] SignalNames
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					var result = new List<string>();
					foreach (FrequencySweepSignalType type in Enum.GetValues(typeof(FrequencySweepSignalType)))
					{
						if (type != FrequencySweepSignalType.ExternalTable)
							result.Add(ResourceService.GetString(type));
					}
					foreach (BlobHandle h in BlobStore.Instance.GetAllBlobHandles())
					{
						if (IsSweepBlob(h))
							result.Add(h.Name);
					}
					return result.ToArray();
				});
			}
		}

		/// <summary>
		/// The name of the selected signal. A name is looked up case-insensitively, the standard sweeps first, then the
		/// sweep definition files; a name that is neither is refused.
		/// </summary>
		public string SelectedSignal
		{
			get
			{
				return InvokeServices.DoInvoke(() => IsExternal ? _settings.SignalHandle.Value.Name : ResourceService.GetString(_settings.Signal.Value));
			}
			set
			{
				InvokeServices.DoInvoke(() =>
				{
					if (string.Compare(value, SelectedSignal, true) == 0)
						return;
					foreach (FrequencySweepSignalType type in Enum.GetValues(typeof(FrequencySweepSignalType)))
					{
						if (type != FrequencySweepSignalType.ExternalTable && string.Compare(value, ResourceService.GetString(type), true) == 0)
						{
							Select(type, null);
							return;
						}
					}
					foreach (BlobHandle h in BlobStore.Instance.GetAllBlobHandles())
					{
						if (IsSweepBlob(h) && string.Compare(h.Name, value, true) == 0)
						{
							Select(FrequencySweepSignalType.ExternalTable, h);
							return;
						}
					}
					throw ApiExtensions.MakeException(APError.InvalidStateItemName);
				});
			}
		}

		/// <summary>The points and durations of the selected sweep, shown in the display units.</summary>
		public SteppedFrequencySweepDefinition SweepSignalDefinition
		{
			get
			{
				return InvokeServices.DoInvoke(() => new SteppedFrequencySweepDefinition(SelectedSignal, _settings.Definition, _unitRefs));
			}
		}

		/// <summary>
		/// Adds a sweep definition file to the project and selects it. A file whose name or content a definition of the
		/// project has already: from the API it is replaced when replaceIfExists is set, else refused.
		/// </summary>
		public void LoadSignalFile(string fileName, bool replaceIfExists, bool fromAPI)
		{
			ExternalSignalDefinitionBase.LoadSignalFile(fileName, fromAPI, replaceIfExists, fn =>
			{
				BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fn, BlobType.ExternalSweep_Unparsed, replaceIfExists);
				Select(FrequencySweepSignalType.ExternalTable, handle);
			}, BlobType.ExternalSweep_Parsed, BlobType.ExternalSweep_Unparsed);
		}

		public void LoadSignalFileFromUi(string fileName, bool replaceFile)
		{
			InvokeServices.DoInvoke(() => LoadSignalFile(fileName, replaceFile, false));
		}

		/// <summary>Selects a definition the project holds already (one made or edited in the sweep dialog).</summary>
		public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
		{
			InvokeServices.DoInvoke(() => Select(FrequencySweepSignalType.ExternalTable, signalHandle));
		}

		public void SerializeReportSettings(ReportSection section, ReportLabel label)
		{
			section.AddSetting(label, SelectedSignal);
		}

		private void Select(FrequencySweepSignalType type, BlobHandle handle)
		{
			var changes = new List<StatebaseChange>
			{
				new ScalarChange(_settings.Signal, type),
				new ScalarChange(_settings.SignalHandle, handle),
			};
			OmManager.Instance.CommitMultipleChanges(changes, false);
		}

		private static bool IsSweepBlob(BlobHandle h) => h.Type == BlobType.ExternalSweep_Parsed || h.Type == BlobType.ExternalSweep_Unparsed;

		private void OnSignalChanged(object sender, EventArgs e)
		{
			SignalDefinitionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Dispose()
		{
			if (_settings == null)
				return;
			_settings.Signal.ValueChanged -= OnSignalChanged;
			_settings.SignalHandle.ValueChanged -= OnSignalChanged;
			_settings = null;
		}
	}
}
