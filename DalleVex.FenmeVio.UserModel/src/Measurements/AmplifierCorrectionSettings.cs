/*
 * Wraps an amplifier correction curve settings object to expose the selected curve by name, the
 * list of selectable curves, gain and phase data, and the speaker voltage channel. Curve names are
 * matched against BlobStore handles of type CorrectionCurve or BatchCorrectionCurve. The localized
 * no-curve text stands for a null selection, and name reads and writes run through
 * InvokeServices.DoInvoke. Curves come in by loading a file or selecting a handle, and go out
 * through export, which converts gain and phase to the requested units and writes them as two
 * spreadsheet sheets. ParseFile imports a file and requires a gain array in a dB-family unit and a
 * phase array in a degree-family unit. Dispose releases the channel and curve settings built here
 * and clears the other references.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Common;
using Unit = DalleVex.Core.Unit;


namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class AmplifierCorrectionSettings : IDisposable
	{
		/// <summary>
		/// The underlying settings state that every curve, gain and phase member delegates to;
		/// Dispose sets it to null, so those members cannot be used after disposal.
		/// </summary>
		private AmplifierCorrectionCurveSettingsKind _settings;
		public AmplifierCorrectionGraphKind GraphKind { get; private set; }
		
        private ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
		public IIntKind_ReadWrite SpeakerVoltageChannel { get; private set; }
		public InputChannelSetting AmplifierChannelSetting { get; private set; }
		internal DisconnectedStringSetting CurveSetting;

		internal AmplifierCorrectionSettings(AmplifierCorrectionCurveSettingsKind settings,
			AmplifierCorrectionGraphKind graphkind, IIntKind_ReadWrite speakerChannel,
            IIntKind_ReadOnly inputChannelCount, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
		{
			_settings = settings;
			GraphKind = graphkind;
			_unitRefs = unitRefs;
			
			SpeakerVoltageChannel = speakerChannel;
			
			// Built over the same speaker channel object, so this setting and
			// SpeakerVoltageChannel edit one value.
			AmplifierChannelSetting = new InputChannelSetting(speakerChannel, inputChannelCount, null, null);
			
			// Reads the current curve name and ignores writes, because the setter lambda is empty.
			// The third argument checks whether the curve handle is active by a direct rule, and
			// the formatter returns the string unchanged.
			CurveSetting = new DisconnectedStringSetting(() => this.AmplifierCorrectionCurve,
				val => { }, 
				() => _settings.AmplifierCorrectionCurveHandle.IsActive(ActiveRuleType.Direct), s => s);
		}

		public ICustomKind_ReadOnly<BlobHandle> AmplifierCorrectionCurveHandle =>
			_settings.AmplifierCorrectionCurveHandle;

		public OmDataArray GainData => _settings.GainData;
		public OmDataArray PhaseData => _settings.PhaseData;
		/// <summary>
		/// The same handle as AmplifierCorrectionCurveHandle, typed as a scalar kind.
		/// </summary>
		public IScalarKind BlobHandle => _settings.AmplifierCorrectionCurveHandle;
		
		
		public string AmplifierCorrectionCurve
		{
			get
			{
                return InvokeServices.DoInvoke(() =>
                {
                    var curHandle = _settings.AmplifierCorrectionCurveHandle.Value;
                    // A null handle means no curve is selected, and it is shown as the localized
                    // no-curve text.
                    if (curHandle == null)
                        return ResourceService.ToResourceString(ResourceString.NoCurve);
                    return curHandle.Name;
                });
			}
			set
			{
				InvokeServices.DoInvoke(() =>
				{
					// Case-insensitive under the current UI culture, and checked before any blob
					// name, so the no-curve text in any casing clears the selection. A blob whose
					// name matches that text cannot be selected by name.
					if (string.Compare(value, ResourceService.ToResourceString(ResourceString.NoCurve), true,
                        System.Globalization.CultureInfo.CurrentUICulture) == 0)
					{
						_settings.SelectCurve(null, _unitRefs.Value);
						return;
					}

					// Blobs of other types are skipped, and the first correction or batch
					// correction curve whose name matches case-insensitively is selected with the
					// current unit references.
					foreach (var bh in BlobStore.Instance.GetAllBlobHandles())
					{
						if (bh.Type != BlobType.CorrectionCurve && bh.Type != BlobType.BatchCorrectionCurve) continue;
						if (string.Compare(value, bh.Name, true, 
							System.Globalization.CultureInfo.CurrentUICulture) == 0)
						{
							_settings.SelectCurve(bh, _unitRefs.Value);
							return;
						}
					}
					// Reached only when no name matched, so an unknown name throws and the
					// previous selection stays unchanged.
					throw ApiExtensions.MakeException(DalleVex.API.APError.CurveDoesNotExist);
				});
			}
		}
		
		public string[] AmplifierCorrectionCurves
		{
			get
			{
                return InvokeServices.DoInvoke(() =>
                {
                    var items = new List<string>();
                    // The no-curve entry always comes first, so the list is never empty, and each
                    // entry is a name the setter accepts.
                    items.Add(ResourceService.ToResourceString(ResourceString.NoCurve));
                    foreach (var bh in BlobStore.Instance.GetAllBlobHandles())
                    {
                        if (bh.Type != BlobType.CorrectionCurve && bh.Type != BlobType.BatchCorrectionCurve) continue;
                        items.Add(bh.Name);
                    }

                    return items.ToArray();
                });
			}
		}

		public ICustomKind_ReadOnly<ReferencedValues> UnitRefs => _unitRefs;

        /// <summary>
        /// Forwards fromApi unchanged and supplies the current unit references; this overload does
        /// not marshal through DoInvoke itself.
        /// </summary>
        public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists, bool fromApi)
		{
            _settings.LoadFile(fileName, replaceIfExists, fromApi, _unitRefs.Value);
		}

		/// <summary>
		/// API entry point: runs the load inside DoInvoke and always flags it as coming from the
		/// API.
		/// </summary>
		public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists)
		{
            InvokeServices.DoInvoke(() =>
            {
                LoadAmplifierCorrectionCurveFromFile(fileName, replaceIfExists, fromApi: true);
            });
		}

		public void SelectCurve(BlobHandle bh, IReferencedValues unitRefs)
		{
			_settings.SelectCurve(bh, unitRefs);
		}

		internal void ExportAmplifierCorrectionCurve(string filename, string freqUnit, string gainUnit,
			string phaseUnit)
		{
			// Both arrays must be present and valid; the error names gain and phase together,
			// whichever one failed.
			if (_settings.GainData == null || _settings.PhaseData == null || 
			    !_settings.GainData.IsValid || !_settings.PhaseData.IsValid)
			{
				throw ApiExtensions.MakeException(
					APError.MeasurementDataRequiredToLoadResult, null, 
					UserModelResources.AmplifierGain + " and " + UserModelResources.AmplifierPhase);
			}
			// Each unit string is parsed exactly, with Hz, dB and deg passed as the defaults.
			Unit xunit = UnitServices.GetUnitFromStringExact(freqUnit, Unit.Hz, true);
			Unit gain_unit = UnitServices.GetUnitFromStringExact(gainUnit, Unit.dB, true);
			Unit phase_unit = UnitServices.GetUnitFromStringExact(phaseUnit, Unit.deg, true);

			
			// Stored data is in Hz with dB or deg, and is converted to the requested units before
			// writing; for example, if xunit resolves to kilohertz, a point at 1000 Hz is written
			// at 1.
			var gain = GainData.ConvertArray(_unitRefs.Value, Unit.Hz, xunit, Unit.dB, gain_unit);
			var phase = PhaseData.ConvertArray(_unitRefs.Value, Unit.Hz, xunit, Unit.deg, phase_unit);
			
			SaveCurveToFile(gain, phase, filename, xunit, gain_unit, phase_unit, _unitRefs.Value);
		}

		/// <summary>
		/// Writes gain and phase as two sheets of one spreadsheet, gain first, then exports it to
		/// fileName. Both channel collections share the x unit and are stamped with the current
		/// time.
		/// </summary>
		public static void SaveCurveToFile(OmDataArray gain, OmDataArray phase, string fileName,
            Unit xunit, Unit gainUnit, Unit phaseunit, IReferencedValues unitRefs)
		{

			// The spreadsheet is disposed when the using block ends, after the export call has
			// returned.
			using (var ss = new FakeSpreadsheet())
			{
				var gainCollection = new OmDataChannelCollection(
					new[] {UserModelResources.AmplifierGain},
					new[] { gain },
					xunit, gainUnit, DateTime.Now, Double.NaN, DataType.Numeric);
				
				var phaseCollection = new OmDataChannelCollection(
					new[] {UserModelResources.AmplifierPhase},
					new[] {phase},
					xunit, phaseunit, DateTime.Now, Double.NaN, DataType.Numeric);
				
				var sheetGain = DataExportHelper.PopulateSheet(UserModelResources.AmplifierGain,
					UserModelResources.AmplifierGain, gainCollection, xunit, gainUnit,
					unitRefs, new[] { ResourceService.GetString(AxisDataType.Frequency) });
				
				ss.Sheets.Add(sheetGain);
				
				var sheetPhase = DataExportHelper.PopulateSheet(UserModelResources.AmplifierPhase,
					UserModelResources.AmplifierPhase, phaseCollection, xunit, phaseunit,
					unitRefs, new[] { ResourceService.GetString(AxisDataType.Phase) });
				
				ss.Sheets.Add(sheetPhase);
				
				DataExportHelper.ExportSpreadsheet(ss, fileName, true, false, null);
			}
		}

		public void Dispose()
		{
			// The null checks let Dispose run more than once without error, because the fields are
			// cleared after their first disposal.
			if (AmplifierChannelSetting != null) AmplifierChannelSetting.Dispose();
			AmplifierChannelSetting = null;

			if (CurveSetting != null) CurveSetting.Dispose();
			CurveSetting = null;

			// The settings and unit references were passed in rather than built here, so they are
			// only dropped, not disposed.
			_settings = null;
			_unitRefs = null;
			SpeakerVoltageChannel = null;
		}

		/// <summary>
		/// Validation callback for DataImport. It takes the first dB-family result as gain and the
		/// first degree-family result as phase, each only if its Hz-converted array has more than
		/// one point and no NaN. For example, a file with a one-point gain result and a valid phase
		/// result fails with the gain error.
		/// </summary>
		private static void ValidateImport(IEnumerable<ImportDataResult> result,
			IReferencedValues unitRefs)
		{
			OmDataArray gain = null, phase = null;
			foreach (var res in result)
			{
				if (gain == null && UnitServices.IsInSameFamily(Unit.dB, res.YUnit))
				{
					var g = res.GetDataCollection(Unit.Hz, Unit.dB)
						.GetConvertedArray(0, 0, Unit.Hz, Unit.dB, unitRefs);

					if (g.IsAllNonNan && g.Length > 1) gain = g;
				}

				if (phase == null && UnitServices.IsInSameFamily(Unit.deg, res.YUnit))
				{
					var g = res.GetDataCollection(Unit.Hz, Unit.deg)
						.GetConvertedArray(0, 0, Unit.Hz, Unit.deg, unitRefs);

					if (g.IsAllNonNan && g.Length > 1) phase = g;
				}
			}

			if (gain == null && phase == null)
				throw ApiExtensions.MakeException(DalleVex.API.APError.NeitherGainNorPhaseReferencesFound);
			if (gain == null)
				throw ApiExtensions.MakeException(
					DalleVex.API.APError.MeasurementDataRequiredToLoadResult, null, UserModelResources.AmplifierGain);
			if (phase == null)
				throw ApiExtensions.MakeException(
					DalleVex.API.APError.MeasurementDataRequiredToLoadResult, null, UserModelResources.AmplifierPhase);
		}

		/// <summary>
		/// Imports with ValidateImport as the check, then repeats the same selection on the
		/// imported results to fill the out arrays; the two selection loops must stay in step.
		/// </summary>
		public static void ParseFile(string fileName, IReferencedValues unitRefs,
			out OmDataArray gain, out OmDataArray phase)
		{
			var imported = DataImport.ImportData(fileName,
				r => ValidateImport(r, unitRefs)).ToArray();

			gain = null;
			phase = null;
			foreach (var res in imported)
			{
				if (gain == null && UnitServices.IsInSameFamily(Unit.dB, res.YUnit))
				{
					var g = res.GetDataCollection(Unit.Hz, Unit.dB)
						.GetConvertedArray(0, 0, Unit.Hz, Unit.dB, unitRefs);

					if (g.IsAllNonNan && g.Length > 1) gain = g;
				}

				if (phase == null && UnitServices.IsInSameFamily(Unit.deg, res.YUnit))
				{
					var g = res.GetDataCollection(Unit.Hz, Unit.deg)
						.GetConvertedArray(0, 0, Unit.Hz, Unit.deg, unitRefs);

					if (g.IsAllNonNan && g.Length > 1) phase = g;
				}

				
			}
			
			if (gain == null && phase == null)
				throw ApiExtensions.MakeException(DalleVex.API.APError.NeitherGainNorPhaseReferencesFound);
			if (gain == null)
				throw ApiExtensions.MakeException(
					DalleVex.API.APError.MeasurementDataRequiredToLoadResult, null, UserModelResources.AmplifierGain);
			if (phase == null)
				throw ApiExtensions.MakeException(
					DalleVex.API.APError.MeasurementDataRequiredToLoadResult, null, UserModelResources.AmplifierPhase);
		}
	}
}
