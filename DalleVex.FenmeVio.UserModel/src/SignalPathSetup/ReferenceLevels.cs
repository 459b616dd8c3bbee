/*
 * Groups the reference-level settings of a signal path setup measurement. The constructor builds
 * one settings object per output and input domain, plus a frequency setting and regulation
 * settings, all from the context's References part and its shared RefValues. The accessors pick
 * the object that matches the current output domain, or a given input's domain, and return null
 * where that domain has no references. Report serialization writes a header, then the active
 * output references, then the frequency, then input references for each active input. Dispose
 * releases every owned object and clears its reference.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>Signal Path Setup measurement Reference Level settings</summary>
	public class ReferenceLevels : UserModelSettingsContainer, IReferences
	{
		private readonly SignalPathSetupMeasurement _setupMeasurement;
		private readonly SignalPathSetupContext _setup;

		public AnalogOutputRefSettings AnalogOutputRefs { get; private set; }
		public AnalogInputRefSettings AnalogInputRefs { get; private set; }
		public AcousticOutputRefSettings AcousticOutputRefs { get; private set; }
		public DigitalOutputRefSettings DigitalOutputRefs { get; private set; }
		public DigitalInputRefSettings DigitalInputRefs { get; private set; }
		/// <summary>
		/// Current-output references reuse the digital output settings type over the CurrentOutput
		/// part and are exposed only through CurrentOutputReferences and ActiveOutputRefs.
		/// </summary>
		private DigitalOutputRefSettings _currentOutputRefs;
		private DoubleSetting _frequencySetting;

		/// <summary>
		/// Regulation Settings collection
		/// </summary>
		public RegulationSettings RegulationSettings { get; private set; }

		protected override string ReportSectionHeader => UserModelResources.Header_References;

		public override string ToString()
		{
			return "ReferenceSettings";
		}

		/// <summary>
		/// Constructor
		/// </summary>
		internal ReferenceLevels(SignalPathSetupMeasurement setupMeasurement, Func<ResultBase[]> getResults)
		{
			_setupMeasurement = setupMeasurement; 
			// setupMeasurement must be non-null, because its ContextRecord supplies every part
			// used below.
			_setup = setupMeasurement.ContextRecord;
			var part = _setup.References;
			AnalogInputRefs = new AnalogInputRefSettings(part.AnalogInput, part.RefValues, getResults);
			AnalogOutputRefs = new AnalogOutputRefSettings(part.AnalogOutput, part.RefValues, this);
			DigitalInputRefs = new DigitalInputRefSettings( part.DigitalInput, part.RefValues, _setup.GetSettledLevelReadings );
			DigitalOutputRefs = new DigitalOutputRefSettings(part.DigitalOutput, part.RefValues);
			// Acoustic output references are built over the AnalogOutput part, not a separate one.
			// They share AutoGeneratorLevelSettings and DoRefLevelsRegulation with
			// RegulationSettings below.
			AcousticOutputRefs = new AcousticOutputRefSettings(part.AnalogOutput, _setup.AutoGeneratorLevelSettings, _setup, _setup.DoRefLevelsRegulation, getResults);
			_currentOutputRefs = new DigitalOutputRefSettings( part.CurrentOutput, part.RefValues);
			_frequencySetting = new DoubleSetting( part.Frequency, part.RefValues );
			// Flags the generator frequency as a reference value in addition to binding it to
			// RefValues.
			_frequencySetting.IsReference = true;
			// Unlike the per-domain references given getResults, RegulationSettings gets a
			// delegate that always returns null instead of measurement results.
			RegulationSettings = new RegulationSettings(_setup.AutoGeneratorLevelSettings, _setup, _setup.DoRefLevelsRegulation, GetEmptyResultsList);
		}

		#region AP API

		public IAnalogOutputReferences AnalogOutputReferences => AnalogOutputRefs;
		public IAcousticOutputReferences AcousticOutputReferences => AcousticOutputRefs;
		public IAnalogInputReferences AnalogInputReferences => AnalogInputRefs;
		public IDigitalOutputReferences DigitalOutputReferences => DigitalOutputRefs;
		public ICurrentOutputReferences CurrentOutputReferences => _currentOutputRefs;

		public IOutputRefs ActiveOutputRefs
		{
			get
			{
				// Acoustic and None output domains yield null, so callers must null-check. An enum
				// value outside the listed cases throws.
				switch (_setup.OutputDomain.Value)
				{
					case OutputDomain.Analog:
						return AnalogOutputRefs;

					case OutputDomain.Digital:
						return DigitalOutputRefs;

					case OutputDomain.Acoustic:
					case OutputDomain.None:
						return null;

					case OutputDomain.Current:
						return _currentOutputRefs;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public IDigitalInputReferences DigitalInputReferences => DigitalInputRefs;

		/// <summary>
		/// returns the active references. (eg.: Analog, Digital) null if not used. 
		/// </summary>
		public IInputReferences ActiveInputReferences(int inputIndex)
		{
			// inputIndex selects an entry of InputSettings. Acoustic variants and Current yield
			// null here, although reporting still serializes AnalogAcoustic, DigitalAcoustic and
			// CurrentAcoustic inputs.
			switch (_setup.InputSettings[inputIndex].InputDomain.Value)
			{
				case InputDomain.Analog:
					return AnalogInputRefs;

				case InputDomain.Digital:
					return DigitalInputRefs;

				case InputDomain.AnalogAcoustic:
				case InputDomain.DigitalAcoustic:
				case InputDomain.CurrentAcoustic:
				case InputDomain.Current:
					return null;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public IDoubleSetting Frequency => _frequencySetting;

		[Obsolete("this property is obsolete", true)]
		public IAcousticInputReferences AcousticInputReferences => throw new NotSupportedException();

		private static ResultBase[] GetEmptyResultsList()
		{
			return null;
		}

		/// <summary>
		/// Each read goes through InvokeServices.DoInvoke and returns the same RegulationSettings
		/// instance created in the constructor.
		/// </summary>
		public IReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel => InvokeServices.DoInvoke(delegate
		{
			return RegulationSettings;
		});

		/// <summary>
		/// Returns the regulation settings owned by the acoustic output references, not the
		/// top-level RegulationSettings.
		/// </summary>
		public IAcousticRegulationSettings AcousticOutputLevelRegulation => InvokeServices.DoInvoke(delegate
		{
			return AcousticOutputRefs.RegulationSettings;
		});
																										#endregion AP API

		#region reporting

		internal override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);
			// Writes a header row with an empty value ahead of the domain-specific rows.
			section.AddSetting(UserModelResources.Header_References, UserModelResources.Header_References, string.Empty);

			// Only the references for the current output domain are reported. With no default
			// branch, a value outside these cases adds no output rows.
			switch (_setup.OutputDomain.Value)
			{
				case OutputDomain.Acoustic:
					AcousticOutputRefs.SerializeReportSettings(section);
					break;

				case OutputDomain.Analog:
					AnalogOutputRefs.SerializeReportSettings(section);
					break;

				case OutputDomain.Current:
					_currentOutputRefs.SerializeReportSettings(section);
					break;

				case OutputDomain.Digital:
					DigitalOutputRefs.SerializeReportSettings(section);
					break;

				case OutputDomain.None:
					break;
			}

			// The frequency row is written for every output domain, including None.
			section.AddSetting(ReportLabel.DualDomainGenFrequency, _frequencySetting);

			// Rows are written once per active input. For example, with two active Analog inputs,
			// AnalogInputRefs is serialized twice. A Current input adds nothing.
			for (int i = 0; i < _setup.NumActiveInputs.Value; i++)
			{
				switch (_setup.Inputs(i).InputDomain.Value)
				{
					case InputDomain.Analog:
					case InputDomain.AnalogAcoustic:
						AnalogInputRefs.SerializeReportSettings(section);
						break;

					case InputDomain.Digital:
					case InputDomain.DigitalAcoustic:
					case InputDomain.CurrentAcoustic:
						DigitalInputRefs.SerializeReportSettings(section);
						break;
				}
			}
		}
																										#endregion
		/// <summary>
		/// Each member is disposed and then set to null, so a repeated Dispose(true) skips it.
		/// Dispose(false) from the finalizer releases nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_frequencySetting != null)
				{
					_frequencySetting.Dispose();
					_frequencySetting = null;
				}

				if (AnalogInputRefs != null)
				{
					AnalogInputRefs.Dispose();
					AnalogInputRefs = null;
				}

				if (AnalogOutputRefs != null)
				{
					AnalogOutputRefs.Dispose();
					AnalogOutputRefs = null;
				}

				if (AcousticOutputRefs != null)
				{
					AcousticOutputRefs.Dispose();
					AcousticOutputRefs = null;
				}

				if (DigitalInputRefs != null)
				{
					DigitalInputRefs.Dispose();
					DigitalInputRefs = null;
				}

				if (DigitalOutputRefs != null)
				{
					DigitalOutputRefs.Dispose();
					DigitalOutputRefs = null;
				}

				if (_currentOutputRefs != null)
				{
					_currentOutputRefs.Dispose();
					_currentOutputRefs = null;
				}

				if (RegulationSettings != null)
				{
					RegulationSettings.Dispose();
					RegulationSettings = null;
				}
			}
		}

		/// <summary>
		/// Runs only when Dispose was not called and finalization was not suppressed; with
		/// disposing false it touches no members.
		/// </summary>
		~ReferenceLevels() { Dispose(false); }
	}
}
