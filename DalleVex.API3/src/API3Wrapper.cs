using System;
using AP = DalleVex.API;

namespace DalleVex.API3
{
	#region SignalMonitorWindow

	/// <summary>
	/// AutoDual exposes a class interface whose layout follows the order of the public members, so
	/// adding, removing or reordering members here changes the dispatch layout seen by early-bound
	/// COM clients. The constructor is internal, so COM clients cannot create this class and only
	/// get it from other wrappers.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalMonitorWindow
	{
		/// <summary>
		/// Every member forwards to this object and keeps no state, so two wrappers around the same
		/// window always read and write the same settings.
		/// </summary>
		internal AP.ISignalMonitorWindow Instance { get; private set; }
		/// <summary>
		/// The instance is stored without a null check, so passing null only fails on the first
		/// member access.
		/// </summary>
		internal SignalMonitorWindow(AP.ISignalMonitorWindow instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// This property indicates whether this window is visible.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return Instance.IsVisible;
			}
		}

		/// <summary>
		/// This property contains the name of the window. The name of the window can be found in the title bar at the top of the window.
		/// </summary>
		public string Name
		{
			get
			{
				return Instance.Name;
			}
		}

		/// <summary>
		/// This method sets IsVisible property to true. If the window is already visible, this will make the window active.
		/// </summary>
		public void Show()
		{
			Instance.Show();
		}

		/// <summary>
		/// Gets and sets the current size of the width when the window is undocked.
		/// </summary>
		public int UndockedWidth
		{
			// The "as" cast yields null when the window does not implement IDockableWindow, so
			// this member then throws a NullReferenceException instead of an InvalidCastException.
			set { (Instance as AP.IDockableWindow).UndockedWidth = value; }
			get { return (Instance as AP.IDockableWindow).UndockedWidth; }
		}
		/// <summary>
		/// Gets and sets the current size of the height when the window is undocked.
		/// </summary>
		public int UndockedHeight
		{
			// Like UndockedWidth, this relies on the window also implementing IDockableWindow.
			set { (Instance as AP.IDockableWindow).UndockedHeight = value; }
			get { return (Instance as AP.IDockableWindow).UndockedHeight; }
		}
		/// <summary>
		/// Gets and sets the left border of the window when the window is undocked.
		/// </summary>
		public int UndockedLeft
		{
			// Like UndockedWidth, this relies on the window also implementing IDockableWindow.
			set { (Instance as AP.IDockableWindow).UndockedLeft = value; }
			get { return (Instance as AP.IDockableWindow).UndockedLeft; }
		}
		/// <summary>
		/// Gets and sets the top border of the window when the window is undocked.
		/// </summary>
		public int UndockedTop
		{
			// Like UndockedWidth, this relies on the window also implementing IDockableWindow.
			set { (Instance as AP.IDockableWindow).UndockedTop = value; }
			get { return (Instance as AP.IDockableWindow).UndockedTop; }
		}

		/// <summary>
		/// Minimizes the parent window if it is undocked and minimizes the window within the parent if the window is docked.
		/// </summary>
		public void Minimize()
		{
			(Instance as AP.IDockableWindow).Minimize();
		}
		/// <summary>
		/// Maximizes the parent window if it is undocked and maximizes the window within the parent if the window is docked.
		/// </summary>
		public void Maximize()
		{
			(Instance as AP.IDockableWindow).Maximize();
		}
		/// <summary>
		/// Restores the parent window if it is undocked and restores the size of the window within the parent if the window is docked.
		/// </summary>
		public void Restore()
		{
			(Instance as AP.IDockableWindow).Restore();
		}

		/// <summary>
		/// Indicates whether the window is docked within the main parent window.
		/// </summary>
		public bool IsDocked
		{
			get
			{
				// Docking state comes from IDockableWindowBase, not IDockableWindow. If that
				// interface is not implemented, the cast yields null and the call throws a
				// NullReferenceException.
				return (Instance as AP.IDockableWindowBase).IsDocked;
			}
		}
		/// <summary>
		/// If the window is not already docked, this method will cause the window to be docked into the main parent window.
		/// </summary>
		public void Dock()
		{
			(Instance as AP.IDockableWindowBase).Dock();

		}
		/// <summary>
		/// If the window is not already undocked, this method will cause the window to become undocked from the main parent window.
		/// </summary>
		public void Undock()
		{
			(Instance as AP.IDockableWindowBase).Undock();
		}
	}

	#endregion

	#region SignalPath

	/// <summary>
	/// This class represents a signal path and the measurements within it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPath : System.Collections.IEnumerable
	{
		/// <summary>
		/// All members forward to this object, so Count, Index and the indexers always show its
		/// current state and this class never caches them.
		/// </summary>
		internal AP.ISignalPath Instance { get; private set; }
		/// <summary>
		/// Internal construction means scripts reach a signal path only through other wrappers. The
		/// instance is stored as given, without a null check.
		/// </summary>
		internal SignalPath(AP.ISignalPath instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The name of the signal path.
		/// </summary>
		public string Name
		{
			get
			{
				return Instance.Name;
			}
			set
			{
				Instance.Name = value;
			}
		}

		/// <summary>
		/// Number of measurements that are present within this signal path.
		/// </summary>
		public int Count
		{
			get
			{
				return Instance.Count;
			}
		}

		/// <summary>
		/// The index to this signal path object within its collection.
		/// </summary>
		public int Index { get { return Instance.Index; } }

		/// <summary>
		/// Indexing operator. Use this operator to access the SequenceMeasurement objects for this signal path;
		/// </summary>
		/// <param name="index">Index of the sequence measurement within this signal path collection. A measurement 
		/// can be within more than one signal path and within more than one sequence. This parameter allows you to uniquely
		/// access each instance of a measurement within a signal path.</param>
		/// <returns></returns>
		public SequenceMeasurement this[int index]
		{
			get
			{
				// A new SequenceMeasurement wrapper is made on every access, so two reads of the
				// same index give objects that are not reference-equal. Compare them through their
				// data, not by identity. Out-of-range handling is left to the wrapped collection.
				return new SequenceMeasurement(Instance[index]);
			}
		}

		/// <summary>
		/// Indexing operator. Use this operator to access the measurements for this signal path using a string argument.
		/// </summary>
		/// <param name="index">Index of the sequence measurement within this signal path collection. A measurement 
		/// can be within more than one signal path and within more than one sequence. This parameter allows you to uniquely
		/// access each instance of a measurement within a signal path.</param>
		/// <returns></returns>
		public SequenceMeasurement this[string index]
		{
			get
			{
				// The lookup by string goes straight to the wrapped collection. What happens on an
				// unknown or duplicate name depends on that collection, and the result is still
				// wrapped in a new object each time.
				return new SequenceMeasurement(Instance[index]);
			}
		}

		/// <summary>
		/// This property indicates if this signal path is checked for running.
		/// </summary>
		public bool Checked
		{
			get
			{
				return Instance.Checked;
			}
			set
			{
				Instance.Checked = value;
			}
		}

		/// <summary>
		/// This method returns the measurement at the specified index within this signal path.
		/// </summary>
		/// <param name="index">Index to the measurement within this signal path.</param>
		/// <returns>The measurement as a SequenceMeasurement object.</returns>
		public SequenceMeasurement GetMeasurement(int index)
		{
			// This is the method form of the int indexer and likewise returns a fresh wrapper on
			// every call.
			return new SequenceMeasurement(Instance.GetMeasurement(index));
		}

		/// <summary>
		/// This method verifies the existence of a measurement by returning its index. Too use this method, you must specify the name of
		/// the measurement. This method is useful to run a measurement directly by name, however, it does not support adding additional
		/// criteria that would be required if the measurement exists within multiple signal paths within the sequence.
		/// </summary>
		/// <param name="measurementName">The name of the measurement to be retrieved.</param>
		/// <returns>The measurement as a SequenceMeasurement object.</returns>
		public SequenceMeasurement GetMeasurement(string measurementName)
		{
			// The name is passed on without any check. Use Contains first when the name may be
			// missing, because this method has no defined result of its own for that case.
			return new SequenceMeasurement(Instance.GetMeasurement(measurementName));
		}

		/// <returns>True if the measurement by the name exists, otherwise a false value</returns>
		public bool Contains(string measurement)
		{
			// Contains forwards the name without changing it, so case and whitespace rules are
			// those of the wrapped collection.
			return Instance.Contains(measurement);
		}

		/// <returns>True if the measurement by the type exists, otherwise a false value</returns>
		public bool Contains(MeasurementType measurementType)
		{
			return Instance.Contains((DalleVex.API.MeasurementType)measurementType);
		}

		/// <summary>
		/// This method runs the measurement.
		/// </summary>
		public void Run()
		{
			// The call blocks for as long as the wrapped Run does. Nothing here catches or
			// converts its exceptions, so they reach the script unchanged.
			Instance.Run();
		}

		/// <returns>An Enumerator that iterates through all the measurements</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumeration yields SequenceMeasurement wrappers, as the indexers do.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	#endregion

	#region SignalPathInputCalibrationSettings

	/// <summary>
	/// This uses the same COM exposure as the other wrappers, so the order of its members is part
	/// of its dual interface as well.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathInputCalibrationSettings
	{
		internal AP.ISignalPathInputCalibrationSettings Instance { get; private set; }
		internal SignalPathInputCalibrationSettings(AP.ISignalPathInputCalibrationSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Returns the Calibrator Level settings object.
		/// </summary>
		public DoubleSetting CalibratorLevel
		{
			// A new DoubleSetting wrapper is made on every read. Changes made through it reach the
			// underlying setting, but the wrapper itself is not kept here.
			get { return new DoubleSetting(Instance.CalibratorLevel); }
		}

		/// <summary>
		/// The frequency property. Value range depends on the instrument.
		/// </summary>
		public double CalibratorFrequency
		{
			// The value is forwarded without a range check, so any limit is enforced by the
			// instrument, not by this class.
			set { Instance.CalibratorFrequency = value; }
			get { return Instance.CalibratorFrequency; }
		}
		/// <summary>
		/// The frequency tolerance property. Value range depends on the instrument.
		/// </summary>
		public double CalibratorFrequencyTolerance
		{
			set { Instance.CalibratorFrequencyTolerance = value; }
			get { return Instance.CalibratorFrequencyTolerance; }
		}
	}

	#endregion

	#region SignalPathInputSettings



	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathInputSettings
	{
		/// <summary>
		/// This object is obtained for one analyzer input (see SignalPathSettings.InputSettings),
		/// so every property here applies only to that input selection.
		/// </summary>
		internal AP.ISignalPathInputSettings Instance { get; private set; }
		internal SignalPathInputSettings(AP.ISignalPathInputSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// This property returns the selected input.
		/// </summary>
		public TelviRixInputSelection Input
		{
			get
			{
				return (TelviRixInputSelection)Instance.Input;
			}
		}

		/// <summary>
		/// Indicates if these input settings are applicable to the current hardware configuration.
		/// </summary>
		public bool IsApplicable
		{
			get
			{
				return Instance.IsApplicable;
			}
		}

		/// <summary>
		/// This property returns the input connector.
		/// </summary>
		public InputConnector InputConnector
		{
			get
			{
				// The connector is wrapped again on every read, so keep the returned object if it
				// is needed several times.
				return new InputConnector(Instance.InputConnector);
			}
		}

		/// <summary>
		/// This property sets/retrieves the high pass filter mode for the analyzer input. Each analyzer and analog
		/// input route has its own independent settings.
		/// </summary>
		public HighpassFilterMode HighpassFilter
		{
			get
			{
				return (HighpassFilterMode)Instance.HighpassFilter;
			}
			set
			{
				Instance.HighpassFilter = (DalleVex.API.HighpassFilterMode)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the high pass filter frequency cutoff for the analyzer input. Each analyzer and
		/// analog input route has its own independent settings.
		/// </summary>
		public double HighpassFilterFrequency
		{
			get
			{
				return Instance.HighpassFilterFrequency;
			}
			set
			{
				// The frequency is forwarded without validation. Whether it must suit the current
				// HighpassFilter mode is decided by the wrapped settings.
				Instance.HighpassFilterFrequency = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog Lowpass filter mode for the analyzer input. This filter is applied to the
		/// analog input, prior to the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public LowpassFilterModeAnalog LowpassFilterAnalog
		{
			get
			{
				return (LowpassFilterModeAnalog)Instance.LowpassFilterAnalog;
			}
			set
			{
				Instance.LowpassFilterAnalog = (DalleVex.API.LowpassFilterModeAnalog)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog Lowpass filter frequency for the analyzer input. This filter is applied
		/// to the analog input, prior to the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public double LowpassFilterFrequencyAnalog
		{
			get
			{
				return Instance.LowpassFilterFrequencyAnalog;
			}
			set
			{
				// Like the highpass frequency, this value is passed through unchecked.
				Instance.LowpassFilterFrequencyAnalog = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog bandwidth for the input. This sets the bandwidth of the ADC circuit for analog
		/// inputs, and sets the input bandwidth and bypasses the DSP filter for digital inputs.
		/// </summary>
		public AdcBandwidth LowpassFilterAnalogBandwidth
		{
			get
			{
				return (AdcBandwidth)Instance.LowpassFilterAnalogBandwidth;
			}
			set
			{
				Instance.LowpassFilterAnalogBandwidth = (DalleVex.API.AdcBandwidth)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Digital Lowpass filter mode for the analyzer input. This is a digital lowpass
		/// filter, applied after the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public LowpassFilterModeDigital LowpassFilterDigital
		{
			get
			{
				return (LowpassFilterModeDigital)Instance.LowpassFilterDigital;
			}
			set
			{
				Instance.LowpassFilterDigital = (DalleVex.API.LowpassFilterModeDigital)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Digital Lowpass filter frequency for the analyzer input. This is a digital
		/// lowpass filter, applied after the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public double LowpassFilterFrequencyDigital
		{
			get
			{
				return Instance.LowpassFilterFrequencyDigital;
			}
			set
			{
				Instance.LowpassFilterFrequencyDigital = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the weighting filter type.
		/// </summary>
		public SignalPathWeightingFilterType WeightingFilter
		{
			get
			{
				return (SignalPathWeightingFilterType)Instance.WeightingFilter;
			}
			set
			{
				Instance.WeightingFilter = (DalleVex.API.SignalPathWeightingFilterType)value;
			}
		}

		/// <summary>
		/// The number of channels.
		/// </summary>
		public int InputChannelCount
		{
			get
			{
				return Instance.InputChannelCount;
			}
		}

		/// <summary>
		/// This provides access to the EQ settings.
		/// </summary>
		public InputEqSettingsCollection InputEqChannels
		{
			get
			{
				// A new collection wrapper is made on every read. It forwards to the same
				// underlying EQ channels each time.
				return new InputEqSettingsCollection(Instance.InputEqChannels);
			}

		}

		/// <summary>
		/// Whether to automatically decide on the proper measurand channels to be measured.
		/// </summary>
		public bool AutoChannels
		{
			// The measurand members below depend on the input settings object also implementing
			// ISignalPathMeasurandSettings. If it does not, the "as" cast yields null and every
			// one of them throws a NullReferenceException.
			set { (Instance as AP.ISignalPathMeasurandSettings).AutoChannels = value; }
			get { return (Instance as AP.ISignalPathMeasurandSettings).AutoChannels; }
		}
		/// <summary>
		/// The specific measurand to be measured.
		/// </summary>
		public MeasurandType Measure
		{
			set { (Instance as AP.ISignalPathMeasurandSettings).Measure = (DalleVex.API.MeasurandType)value; }
			get { return (MeasurandType)(Instance as AP.ISignalPathMeasurandSettings).Measure; }
		}
		/// <summary>
		/// Returns the current measurand channel settings.
		/// </summary>
		public SignalPathMeasurandChannelCollection Channels
		{
			// The channel collection is wrapped fresh on every read, just as in
			// SignalPathMeasurandSettings.Channels.
			get { return new SignalPathMeasurandChannelCollection((Instance as AP.ISignalPathMeasurandSettings).Channels); }
		}
		/// <summary>
		/// Returns the settings for controlling TEDS Auto Calibration.
		/// </summary>
		public TedsCalibration TedsCalibration
		{
			get { return new TedsCalibration((Instance as AP.ISignalPathMeasurandSettings).TedsCalibration); }
		}
	}

	#endregion

	#region SignalPathMeasurandChannel

	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathMeasurandChannel
	{
		/// <summary>
		/// This is a single measurand channel, obtained only through the
		/// SignalPathMeasurandChannelCollection indexer.
		/// </summary>
		internal AP.ISignalPathMeasurandChannel Instance { get; private set; }
		internal SignalPathMeasurandChannel(AP.ISignalPathMeasurandChannel instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Returns the InputChannelIndex for this SignalPathMeasurandChannel.
		/// </summary>
		public InputChannelIndex Channel
		{
			// Channel has no setter and identifies this entry. Source is the settable input that
			// the entry measures.
			get { return (InputChannelIndex)Instance.Channel; }
		}
		/// <summary>
		/// The input channel to measure.
		/// </summary>
		public InputChannelIndex Source
		{
			set { Instance.Source = (DalleVex.API.InputChannelIndex)value; }
			get { return (InputChannelIndex)Instance.Source; }
		}
		/// <summary>
		/// Gets the Gain setting.
		/// </summary>
		public DoubleSetting Gain
		{
			// Each read of Gain, Sensitivity or the tolerances returns a new DoubleSetting that
			// forwards to the channel's setting.
			get { return new DoubleSetting(Instance.Gain); }
		}
		/// <summary>
		/// Gets the Sensitivity value.
		/// </summary>
		public DoubleSetting Sensitivity
		{
			get { return new DoubleSetting(Instance.Sensitivity); }
		}
		/// <summary>
		/// Sensitivity percentage tolerance.
		/// </summary>
		public DoubleSetting SensitivityTolerance
		{
			get { return new DoubleSetting(Instance.SensitivityTolerance); }
		}
		/// <summary>
		/// Gets the ExpectedSensitivity value.
		/// </summary>
		public DoubleSetting ExpectedSensitivity
		{
			get { return new DoubleSetting(Instance.ExpectedSensitivity); }
		}
		/// <summary>
		/// Serial number assigned to this channel.
		/// </summary>
		public string SerialNumber
		{
			set { Instance.SerialNumber = value; }
			get { return Instance.SerialNumber; }
		}
		/// <summary>
		/// Name assigned to this input channel.
		/// </summary>
		public string Name
		{
			set { Instance.Name = value; }
			get { return Instance.Name; }
		}

		/// <summary>
		/// Runs the calibration routine to auto range the input channels and calculate sensitivity.
		/// </summary>
		public void Calibrate()
		{
			// Calibrate forwards without any checks or exception handling, so calibration failures
			// come from the wrapped object unchanged.
			Instance.Calibrate();
		}
	}

	#endregion

	#region SignalPathMeasurandChannelCollection

	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathMeasurandChannelCollection
	{
		/// <summary>
		/// The calibrator members of this class depend on the same object also implementing
		/// ISignalPathInputCalibrationSettings.
		/// </summary>
		internal AP.ISignalPathMeasurandChannelCollection Instance { get; private set; }
		internal SignalPathMeasurandChannelCollection(AP.ISignalPathMeasurandChannelCollection instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The number of input measurand channels.
		/// </summary>
		public int Count
		{
			// Count is settable here, so the number of channels can be changed. Indexes read
			// earlier may then no longer be valid, and range checks are left to the wrapped
			// collection.
			set { Instance.Count = value; }
			get { return Instance.Count; }
		}
		/// <summary>
		/// Returns the measurand settings for an input channel. Index to the specific channel.
		/// </summary>
		/// <param name="index">Specific input channel</param>
		/// <returns>The channel's measurand settings</returns>
		public SignalPathMeasurandChannel this[int index]
		{
			// A new channel wrapper is made on every index access.
			get { return new SignalPathMeasurandChannel(Instance[index]); }
		}
		/// <summary>
		/// Resets the calibration values of the input channels.
		/// </summary>
		public void ResetCalibrationValues()
		{
			Instance.ResetCalibrationValues();
		}

		/// <summary>
		/// Returns the Calibrator Level settings object.
		/// </summary>
		public DoubleSetting CalibratorLevel
		{
			// The "as" cast yields null if the collection does not implement
			// ISignalPathInputCalibrationSettings. The three calibrator members then throw a
			// NullReferenceException.
			get { return new DoubleSetting((Instance as AP.ISignalPathInputCalibrationSettings).CalibratorLevel); }
		}

		/// <summary>
		/// The frequency property. Value range depends on the instrument.
		/// </summary>
		public double CalibratorFrequency
		{
			set { (Instance as AP.ISignalPathInputCalibrationSettings).CalibratorFrequency = value; }
			get { return (Instance as AP.ISignalPathInputCalibrationSettings).CalibratorFrequency; }
		}
		/// <summary>
		/// The frequency tolerance property. Value range depends on the instrument.
		/// </summary>
		public double CalibratorFrequencyTolerance
		{
			set { (Instance as AP.ISignalPathInputCalibrationSettings).CalibratorFrequencyTolerance = value; }
			get { return (Instance as AP.ISignalPathInputCalibrationSettings).CalibratorFrequencyTolerance; }
		}
	}

	#endregion

	#region SignalPathMeasurandSettings

	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathMeasurandSettings
	{
		/// <summary>
		/// This class wraps the measurand interface directly. SignalPathInputSettings and
		/// SignalPathSettings expose the same members by casting to it.
		/// </summary>
		internal AP.ISignalPathMeasurandSettings Instance { get; private set; }
		internal SignalPathMeasurandSettings(AP.ISignalPathMeasurandSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Whether to automatically decide on the proper measurand channels to be measured.
		/// </summary>
		public bool AutoChannels
		{
			set { Instance.AutoChannels = value; }
			get { return Instance.AutoChannels; }
		}
		/// <summary>
		/// The specific measurand to be measured.
		/// </summary>
		public MeasurandType Measure
		{
			set { Instance.Measure = (DalleVex.API.MeasurandType)value; }
			get { return (MeasurandType)Instance.Measure; }
		}
		/// <summary>
		/// Returns the current measurand channel settings.
		/// </summary>
		public SignalPathMeasurandChannelCollection Channels
		{
			get { return new SignalPathMeasurandChannelCollection(Instance.Channels); }
		}
		/// <summary>
		/// Returns the settings for controlling TEDS Auto Calibration.
		/// </summary>
		public TedsCalibration TedsCalibration
		{
			get { return new TedsCalibration(Instance.TedsCalibration); }
		}
	}

	#endregion

	#region SignalPathSettings

	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SignalPathSettings
	{
		/// <summary>
		/// Every settings property below returns a new wrapper on each read, and those wrappers
		/// forward to the live instrument settings, so a returned object does not freeze a
		/// snapshot.
		/// </summary>
		internal AP.ISignalPathSettings Instance { get; private set; }
		internal SignalPathSettings(AP.ISignalPathSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Return's the signal path's output connector
		/// </summary>
		public OutputConnector OutputConnector
		{
			get
			{
				return new OutputConnector(Instance.OutputConnector);
			}
		}

		/// <summary>
		/// Access to S/PDIF digital output settings.
		/// </summary>
		public SpdifDigitalOutputSettings DigitalOutput
		{
			get
			{
				return new SpdifDigitalOutputSettings(Instance.DigitalOutput);
			}
		}

		/// <summary>
		/// Access to S/PDIF digital input settings.
		/// </summary>
		public DigitalInputSettings DigitalInput
		{
			get
			{
				return new DigitalInputSettings(Instance.DigitalInput);
			}
		}

		/// <summary>
		/// Enables loopback mode. In this mode, the analyzer and analog inputs are driven by the device outputs.
		/// The settings for the loopback mode allow you to specify which output channel to route to each input,
		/// applying gain and constraining the signal to a specific measurement range.
		/// </summary>
		public bool Loopback
		{
			get
			{
				return Instance.Loopback;
			}
			set
			{
				Instance.Loopback = value;
			}
		}

		/// <summary>
		/// Use output switcher. This property has no effect on PSIO signal paths.
		/// </summary>
		public bool UseOutputSwitcher
		{
			get { return Instance.UseOutputSwitcher; }
			set { Instance.UseOutputSwitcher = value; }
		}


		/// <summary>
		/// Use input switcher. This property has no effect on PSIO signal paths.
		/// </summary>
		public bool UseInputSwitcher
		{
			get { return Instance.UseInputSwitcher; }
			set { Instance.UseInputSwitcher = value; }
		}

		/// <summary>
		/// Output switcher configuration. This property has no effect on PSIO signal paths.
		/// </summary>
		public OutputSwitcherConfigurationCollection OutputSwitcherConfiguration
		{
			get { return new OutputSwitcherConfigurationCollection(Instance.OutputSwitcherConfiguration); }
		}


		/// <summary>
		/// Input switcher configuration. This property has no effect on PSIO signal paths.
		/// </summary>
		public InputSwitcherConfigurationCollection InputSwitcherConfiguration
		{
			get { return new InputSwitcherConfigurationCollection(Instance.InputSwitcherConfiguration); }
		}

		/// <summary>
		/// HDMI Output settings. Ensure that the output connector is set to HDMI before modifying any of the HDMI settings.
		/// </summary>
		public HdmiOutputSettings HdmiOutput
		{
			// This wrapper is created whatever the current output connector is. The ordering rule
			// in the summary is not enforced here.
			get { return new HdmiOutputSettings(Instance.HdmiOutput); }
		}

		/// <summary>
		/// HDMI ARC Output settings. Ensure that the output connector is set to HDMI ARC before modifying any of the HDMI ARC settings.
		/// </summary>
		public HdmiArcOutputSettings HdmiArcOutput
		{
			get { return new HdmiArcOutputSettings(Instance.HdmiArcOutput); }
		}

		/// <summary>
		/// HDMI Input settings. Its recommended to set the input connector to HDMI before modifying any HDMI settings.
		/// </summary>
		public HdmiInputSettings HdmiInput
		{
			get { return new HdmiInputSettings(Instance.HdmiInput); }
		}

		/// <summary>
		/// HDMI ARC Input settings. Its recommended to set the input connector to HDMI ARC before modifying any HDMI ARC settings.
		/// </summary>
		public HdmiArcInputSettings HdmiArcInput
		{
			get { return new HdmiArcInputSettings(Instance.HdmiArcInput); }
		}

		/// <summary>
		/// HDMI 2.1 Output settings. Ensure that the output connector is set to HDMI before modifying any of the HDMI settings.
		/// </summary>
		public Hdmi2OutputSettings Hdmi2Output
		{
			get { return new Hdmi2OutputSettings(Instance.Hdmi2Output); }
		}

		/// <summary>
		/// HDMI eArc for 2.1 Output settings. Ensure that the output connector is set to HDMI before modifying any of the HDMI settings.
		/// </summary>
		public Hdmi2EArcOutputSettings Hdmi2EArcOutput
		{
			get { return new Hdmi2EArcOutputSettings(Instance.Hdmi2EArcOutput); }
		}

		/// <summary>
		/// HDMI ARC for 2.1 Output settings. Ensure that the output connector is set to HDMI before modifying any of the HDMI settings.
		/// </summary>
		public Hdmi2ArcOutputSettings Hdmi2ArcOutput
		{
			get { return new Hdmi2ArcOutputSettings(Instance.Hdmi2ArcOutput); }
		}

		/// <summary>
		/// HDMI 2.1 Input settings. Its recommended to set the input connector to HDMI before modifying any HDMI settings.
		/// </summary>
		public Hdmi2InputSettings Hdmi2Input
		{
			get { return new Hdmi2InputSettings(Instance.Hdmi2Input); }
		}

		/// <summary>
		/// HDMI eArc for 2.1 Input settings. Its recommended to set the input connector to HDMI before modifying any HDMI settings.
		/// </summary>
		public Hdmi2eArcInputSettings Hdmi2EArcInput
		{
			get { return new Hdmi2eArcInputSettings(Instance.Hdmi2EArcInput); }
		}

		/// <summary>
		/// HDMI ARC for 2.1 Input settings. Its recommended to set the input connector to HDMI before modifying any HDMI settings.
		/// </summary>
		public Hdmi2ArcInputSettings Hdmi2ArcInput
		{
			get { return new Hdmi2ArcInputSettings(Instance.Hdmi2ArcInput); }
		}

		/// <summary>
		/// Serial Digital Interface Receiver Settings. Ensure that the input connector is set to Serial Digital before modifying the settings.
		/// </summary>
		public SerialDigitalReceiverSettings SerialDigitalReceiver
		{
			// As with the HDMI properties, nothing here checks the selected connector before
			// handing out these settings.
			get { return new SerialDigitalReceiverSettings(Instance.SerialDigitalReceiver); }
		}

		/// <summary>
		/// Serial Digital Interface Transmitter Settings. Ensure that the output connector is set to Serial Digital before modifying these settings.
		/// </summary>
		public SerialDigitalTransmitterSettings SerialDigitalTransmitter
		{
			get { return new SerialDigitalTransmitterSettings(Instance.SerialDigitalTransmitter); }
		}

		/// <summary>
		/// Programmable Serial Interface Transmitter Settings. Ensure that the output connector is set to Programmable Serial before modifying these settings.
		/// To apply signal level adjustments on the output, select an analog hardware channel as part of this path. Only applicable to the PSIO.
		/// </summary>
		public PsioTxSettings ProgrammableSerialTransmitter
		{
			get { return new PsioTxSettings(Instance.ProgrammableSerialTransmitter); }
		}

		/// <summary>
		/// Programmable Serial Interface Receiver Settings. Ensure that the input connector is set to Programmable Serial before modifying these settings.
		/// </summary>
		public PsioRxSettings ProgrammableSerialReceiver
		{
			get { return new PsioRxSettings(Instance.ProgrammableSerialReceiver); }
		}

		/// <summary>
		/// Bluetooth LE Output settings. Ensure that the output connector is set to Bluetooth LE before modifying these settings.
		/// </summary>
		public BluetoothLeOutputSettings BluetoothLeOutput
		{
			get { return new BluetoothLeOutputSettings(Instance.BluetoothLeOutput); }
		}

		/// <summary>
		/// Bluetooth LE Input settings. Ensure that the input connector is set to Bluetooth LE before modifying these settings.
		/// </summary>
		public BluetoothLeInputSettings BluetoothLeInput
		{
			get { return new BluetoothLeInputSettings(Instance.BluetoothLeInput); }
		}

		/// <summary>
		/// A ratio to scale the volts to the full scale range of the waveform. Allowed values are 0.5-1.0. A value of 0.5 is the default value.
		/// </summary>
		public double AnalogFileInputFullScaleVoltageRatio
		{
			get { return Instance.AnalogFileInputFullScaleVoltageRatio; }
			// The value is forwarded unchecked, so the 0.5 to 1.0 limit in the summary is up to
			// the wrapped settings to enforce.
			set { Instance.AnalogFileInputFullScaleVoltageRatio = value; }
		}

		/// <summary>
		/// Bluetooth settings
		/// </summary>
		public BluetoothSignalPathSettings Bluetooth
		{
			get { return new BluetoothSignalPathSettings(Instance.Bluetooth); }
		}

		/// <summary>
		/// Get/set the device output delay value in milliseconds.
		/// </summary>
		public DoubleSetting DeviceDelay
		{
			get { return new DoubleSetting(Instance.DeviceDelay); }
		}

		/// <summary>
		/// The number of output channels.
		/// </summary>
		public int OutputChannelCount
		{
			get
			{
				return Instance.OutputChannelCount;
			}
		}

		/// <summary>
		/// This provides access to Pulse Density Modulated (PDM) output settings. Only applicable to Trio Mobile modules.
		/// </summary>
		public PdmOutputSettings PdmOutput
		{
			get
			{
				return new PdmOutputSettings(Instance.PdmOutput);
			}
		}

		/// <summary>
		/// This provides access to Pulse Density Modulated (PDM) input settings. Only applicable to Trio Mobile modules.
		/// </summary>
		public PdmInputSettings PdmInput
		{
			get
			{
				return new PdmInputSettings(Instance.PdmInput);
			}
		}

		/// <summary>
		/// This provides access to ASIO output settings.
		/// </summary>
		public AsioSettings Asio
		{
			get
			{
				return new AsioSettings(Instance.Asio);
			}
		}

		/// <summary>
		/// This provides access to Windows Audio output settings. Only applicable to AP Core.
		/// </summary>
		public WindowsAudioOutputSettings WindowsAudioOutput
		{
			get
			{
				return new WindowsAudioOutputSettings(Instance.WindowsAudioOutput);
			}
		}

		/// <summary>
		/// This provides access to Windows Audio input settings. Only applicable to AP Core.
		/// </summary>
		public WindowsAudioInputSettings WindowsAudioInput
		{
			get
			{
				return new WindowsAudioInputSettings(Instance.WindowsAudioInput);
			}
		}

		/// <summary>
		/// This provides access to analog output settings. Use this when the SignalPath has OutputConnector.Analog selected.
		/// </summary>
		public AnalogOutputSettings AnalogOutput
		{
			get
			{
				return new AnalogOutputSettings(Instance.AnalogOutput);
			}
		}

		/// <summary>
		/// This provides access to analog input settings.  Use this when the SignalPath has InputConnector.Analog selected.
		/// </summary>
		public AnalogInputSettings AnalogInput
		{
			get
			{
				return new AnalogInputSettings(Instance.AnalogInput);
			}
		}

		/// <summary>
		/// This provides access to PDM16 microphone input settings.  Use this when the SignalPath has InputConnector.PDM16 selected.
		/// </summary>
		public PDM16InputSettings PDM16Input
		{
			get
			{
				return new PDM16InputSettings(Instance.PDM16Input);
			}
		}


		/// <summary>
		/// This sets the microphone bias voltage on and off.
		/// </summary>
		public bool MicBiasVoltageOn
		{
			get
			{
				return Instance.MicBiasVoltageOn;
			}
			set
			{
				Instance.MicBiasVoltageOn = value;
			}
		}

		/// <summary>
		/// This sets the Battery Output On/Off
		/// </summary>
		public bool BatteryPowerOn
		{
			get
			{
				return Instance.BatteryPowerOn;
			}
			set
			{
				Instance.BatteryPowerOn = value;
			}
		}

		/// <summary>
		/// This sets the Battery Output Voltage
		/// </summary>
		public DoubleSetting BatteryVoltage
		{
			get
			{
				return new DoubleSetting(Instance.BatteryVoltage);
			}
		}


		/// <summary>
		/// This provides access to the output EQ settings.
		/// </summary>
		public EqSettings OutputEq
		{
			get
			{
				return new EqSettings(Instance.OutputEq);
			}

		}

		/// <summary>
		/// This sets the Acoustic Output
		/// </summary>
		public bool AcousticOutput
		{
			get
			{
				return Instance.AcousticOutput;
			}
			set
			{
				Instance.AcousticOutput = value;
			}
		}

		/// <summary>
		/// This provides access to advanced digital output settings.
		/// </summary>
		public AdvancedDigitalOutputSettings AdvancedDigitalOutput
		{
			get
			{
				return new AdvancedDigitalOutputSettings(Instance.AdvancedDigitalOutput);
			}
		}

		/// <summary>
		/// This provides access to Clock Sync settings.
		/// </summary>
		public ClockSyncSettings Clocks
		{
			get
			{
				return new ClockSyncSettings(Instance.Clocks);
			}
		}

		/// <summary>
		/// This provides access to External Trigger settings
		/// </summary>
		public ExternalTriggerSettings Triggers
		{
			get { return new ExternalTriggerSettings(Instance.Triggers); }
		}

		/// <summary>
		/// This provides access to external battery current input settings.
		/// </summary>
		public BatteryCurrentInputSettings BatteryCurrentInput
		{
			get
			{
				return new BatteryCurrentInputSettings(Instance.BatteryCurrentInput);
			}
		}


		/// <summary>
		/// This provides access to the reference voltages that the instrument can output.
		/// </summary>
		public References References
		{
			get
			{
				return new References(Instance.References);
			}
		}

		/// <summary>
		/// This provides access to the reference voltage that the instrument can auto generated.
		/// </summary>
		public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel
		{
			get
			{
				return new ReferenceLevelsAutoGeneratorLevelSetter(Instance.AutoGeneratorLevel);
			}
		}

		/// <summary>
		/// Indicates if analog loopback is supported by this measurement system. Measurements that have IsLoopback flag, use loopback mode. This property is read only.
		/// </summary>
		public bool IsAnalogLoopbackSupported
		{
			get { return Instance.IsAnalogLoopbackSupported; }
		}

		/// <summary>
		/// Transducer input settings.
		/// </summary>
		public TransducerInputSetting TransducerInput
		{
			get { return new TransducerInputSetting(Instance.TransducerInput); }
		}

		/// <summary>
		/// Transducer output settings.
		/// </summary>
		public TransducerOutputSetting TransducerOutput
		{
			get { return new TransducerOutputSetting(Instance.TransducerOutput); }
		}

		/// <summary>
		/// Internal Analog level settings.
		/// </summary>
		public AdcTestSettings AdcTest
		{
			get { return new AdcTestSettings(Instance.AdcTest); }
		}

		/// <summary>
		/// Power amplifier settings.
		/// </summary>
		public PowerAmplifierSettings PowerAmplifier
		{
			get { return new PowerAmplifierSettings(Instance.PowerAmplifier); }
		}

		/// <summary>
		/// Headphone amplifier settings.
		/// </summary>
		public HeadphoneAmplifierSettings HeadphoneAmplifier
		{
			get { return new HeadphoneAmplifierSettings(Instance.HeadphoneAmplifier); }
		}

		/// <summary>
		/// Microphone input settings.
		/// Use this when the SignalPath has InputConnector.MicInput selected.
		/// </summary>
		public MicInputSettings MicInput
		{
			get { return new MicInputSettings(Instance.MicInput); }
		}

		/// <summary>
		/// Collection of input settings for this signal path.
		/// </summary>
		/// <param name="input">The analyzer input.</param>
		/// <returns>The input settings specified by the requested input.</returns>
		public SignalPathInputSettings InputSettings(TelviRixInputSelection input)
		{
			// Each call builds a new wrapper for the given input. That wrapper's measurand members
			// work only if the returned object also implements ISignalPathMeasurandSettings.
			return new SignalPathInputSettings(Instance.InputSettings((DalleVex.API.TelviRixInputSelection)input));
		}


		/// <summary>
		/// Use this method to scan for GPIB microphone power modules.
		/// NOTE: Depending on the number of GPIB controllers attached to the system and the GPIB addresses, this method may take
		/// a significant amount of time to complete. It enumerates through all possible combinations of GPIB controllers and 
		/// addresses, looking for a device which responders with a result string that starts with "TELVIRIX". Devices responding with 
		/// AP Cala II results string and the AP Calibrator GPIB Control TelviRix calibrator devices, both start with "TELVIRIX", so only use 
		/// this method when you intend to acquire a microphone power module.
		/// The time it takes to complete depends on the GPIB bus speed, primary address order of the GPIB controllers, and 
		/// whether any GPIB devices are connected. This method uses several strategies to reduce the enumeration time.
		/// By default, this method enumerates through valid addresses that are multiples of four and from the end of the list 
		/// to the start.The default behavior can be controlled by setting the COM Interface's MicListenOnlyMode and 
		/// MicListenOnlyAddressMultiple to different values. See the Help file COM interface section for a description of 
		/// these properties. Additionally, before scanning, you can use the available COM Interface methods to forcefully unload 
		/// and later reload the AP Calibrator GPIB Control TelviRix calibrator driver in order to shorten the scan time by eliminating 
		/// cases where this driver would otherwise respond and cause a delay until the end of the GPIB driver timeout.
		/// </summary>
		/// <returns>The GPIB microphone power modules found.</returns>
		public DalleVex.API.IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules()
		{
			// The array from the wrapped call is returned as is, without any wrapping. Like the
			// other forwarding calls, this blocks the caller until the scan ends.
			return Instance.ScanMicrophonePowerModules();
		}


		#region Controls passed through

		/// <summary>
		/// This property returns the selected input.
		/// </summary>
		public TelviRixInputSelection Input
		{
			get
			{
				// Every member in this region casts the path settings object to another interface
				// with "as". If the object does not implement that interface, the cast yields null
				// and the member throws a NullReferenceException. These members are the same as
				// those on SignalPathInputSettings, but they do not select an input.
				return (TelviRixInputSelection)(Instance as AP.ISignalPathInputSettings).Input;
			}
		}

		/// <summary>
		/// Indicates if these input settings are applicable to the current hardware configuration.
		/// </summary>
		public bool IsApplicable
		{
			get
			{
				return (Instance as AP.ISignalPathInputSettings).IsApplicable;
			}
		}

		/// <summary>
		/// This property returns the input connector.
		/// </summary>
		public InputConnector InputConnector
		{
			get
			{
				// Like the other members in this region, the connector wrapper is created again on
				// every read.
				return new InputConnector((Instance as AP.ISignalPathInputSettings).InputConnector);
			}
		}

		/// <summary>
		/// This property sets/retrieves the high pass filter mode for the analyzer input. Each analyzer and analog
		/// input route has its own independent settings.
		/// </summary>
		public HighpassFilterMode HighpassFilter
		{
			get
			{
				return (HighpassFilterMode)(Instance as AP.ISignalPathInputSettings).HighpassFilter;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).HighpassFilter = (DalleVex.API.HighpassFilterMode)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the high pass filter frequency cutoff for the analyzer input. Each analyzer and
		/// analog input route has its own independent settings.
		/// </summary>
		public double HighpassFilterFrequency
		{
			get
			{
				return (Instance as AP.ISignalPathInputSettings).HighpassFilterFrequency;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).HighpassFilterFrequency = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog Lowpass filter mode for the analyzer input. This filter is applied to the
		/// analog input, prior to the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public LowpassFilterModeAnalog LowpassFilterAnalog
		{
			get
			{
				return (LowpassFilterModeAnalog)(Instance as AP.ISignalPathInputSettings).LowpassFilterAnalog;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).LowpassFilterAnalog = (DalleVex.API.LowpassFilterModeAnalog)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog Lowpass filter frequency for the analyzer input. This filter is applied
		/// to the analog input, prior to the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public double LowpassFilterFrequencyAnalog
		{
			get
			{
				return (Instance as AP.ISignalPathInputSettings).LowpassFilterFrequencyAnalog;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).LowpassFilterFrequencyAnalog = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Analog bandwidth for the input. This sets the bandwidth of the ADC circuit for analog
		/// inputs, and sets the input bandwidth and bypasses the DSP filter for digital inputs.
		/// </summary>
		public AdcBandwidth LowpassFilterAnalogBandwidth
		{
			get
			{
				return (AdcBandwidth)(Instance as AP.ISignalPathInputSettings).LowpassFilterAnalogBandwidth;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).LowpassFilterAnalogBandwidth = (DalleVex.API.AdcBandwidth)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Digital Lowpass filter mode for the analyzer input. This is a digital lowpass
		/// filter, applied after the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public LowpassFilterModeDigital LowpassFilterDigital
		{
			get
			{
				return (LowpassFilterModeDigital)(Instance as AP.ISignalPathInputSettings).LowpassFilterDigital;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).LowpassFilterDigital = (DalleVex.API.LowpassFilterModeDigital)value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the Digital Lowpass filter frequency for the analyzer input. This is a digital
		/// lowpass filter, applied after the analog-to-digital converter. Each analyzer and analog input route has its own
		/// independent settings.
		/// </summary>
		public double LowpassFilterFrequencyDigital
		{
			get
			{
				return (Instance as AP.ISignalPathInputSettings).LowpassFilterFrequencyDigital;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).LowpassFilterFrequencyDigital = value;
			}
		}

		/// <summary>
		/// This property sets/retrieves the weighting filter type.
		/// </summary>
		public SignalPathWeightingFilterType WeightingFilter
		{
			get
			{
				return (SignalPathWeightingFilterType)(Instance as AP.ISignalPathInputSettings).WeightingFilter;
			}
			set
			{
				(Instance as AP.ISignalPathInputSettings).WeightingFilter = (DalleVex.API.SignalPathWeightingFilterType)value;
			}
		}

		/// <summary>
		/// The number of channels.
		/// </summary>
		public int InputChannelCount
		{
			get
			{
				return (Instance as AP.ISignalPathInputSettings).InputChannelCount;
			}
		}

		/// <summary>
		/// This provides access to the EQ settings.
		/// </summary>
		public InputEqSettingsCollection InputEqChannels
		{
			get
			{
				return new InputEqSettingsCollection((Instance as AP.ISignalPathInputSettings).InputEqChannels);
			}

		}

		/// <summary>
		/// Whether to automatically decide on the proper measurand channels to be measured.
		/// </summary>
		public bool AutoChannels
		{
			// From here on, the members depend on the path settings object also implementing
			// ISignalPathMeasurandSettings, the same as in SignalPathInputSettings.
			set { (Instance as AP.ISignalPathMeasurandSettings).AutoChannels = value; }
			get { return (Instance as AP.ISignalPathMeasurandSettings).AutoChannels; }
		}
		/// <summary>
		/// The specific measurand to be measured.
		/// </summary>
		public MeasurandType Measure
		{
			set { (Instance as AP.ISignalPathMeasurandSettings).Measure = (DalleVex.API.MeasurandType)value; }
			get { return (MeasurandType)(Instance as AP.ISignalPathMeasurandSettings).Measure; }
		}
		/// <summary>
		/// Returns the current measurand channel settings.
		/// </summary>
		public SignalPathMeasurandChannelCollection Channels
		{
			get { return new SignalPathMeasurandChannelCollection((Instance as AP.ISignalPathMeasurandSettings).Channels); }
		}
		/// <summary>
		/// Returns the settings for controlling TEDS Auto Calibration.
		/// </summary>
		public TedsCalibration TedsCalibration
		{
			get { return new TedsCalibration((Instance as AP.ISignalPathMeasurandSettings).TedsCalibration); }
		}

		#endregion
	}

	#endregion
}
