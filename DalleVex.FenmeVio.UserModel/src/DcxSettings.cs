/*
 * Wraps the DCX board's state variables as user-model settings. It covers two DC voltage channels,
 * each with a level and an enable, four auxiliary ports, and a nested object for the meter
 * settings. The constructor builds each wrapper from the state variables in setup.DcxSettings and
 * registers it for the report. The base class fills the report section only while the board is
 * online. Switch statements map channel and port enums to fields: unknown values are ignored on
 * set and read back as zero, false or Off. DmmSettings holds the meter's mode, ranges and rate and
 * reads its live reading from the state base.
 */
using System;
using DalleVex.API;
using _prop = DalleVex.FenmeVio.UserModel.Properties.UserModelResources;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	// ===================================================
	/// <summary> Class with settings for the DCX board</summary>
	// ---------------------------------------------------
	public class DcxSettings :
		UserModelSettingsContainer,
		IBenchModeDcxSettings,
		IDcxSettings
	{
		// -------------------------------------------------
		private DoubleSetting _dcv1Level;
		private BoolSetting _dcv1Enable;
		private DoubleSetting _dcv2Level;
		private BoolSetting _dcv2Enable;
		/// <summary>
		/// Each port wrapper is used in two ways: through HexSetting for the whole port value, and
		/// through its indexer for single bits 0 to 7.
		/// </summary>
		private AuxControlSettings _portA;
		private AuxControlSettings _portB;
		private AuxControlSettings _portC;
		private AuxControlSettings _portD;
		private DmmSettings _dmm;
		// -------------------------------------------------
		internal DcxSettings(SignalPathSetupContext setup)
		{
			// The DMM wrapper registers its report entries on its own container. Nothing in this
			// constructor adds it to this object's report list.
			DCxSettingsKind statevars = setup.DcxSettings;
			_dmm = new DmmSettings(setup);
			_dcv1Level = new DoubleSetting(statevars.Dcv1Level, setup.UnitReferences, null);
			AddSettingToReport(ReportLabel.Dcv1Level, _dcv1Level);
			// Enable settings carry the On and Off resource texts, which the wrapper uses to
			// display its value.
			_dcv1Enable = new BoolSetting(statevars.Dcv1Enable, _prop.On, _prop.Off, false);
			AddSettingToReport(ReportLabel.Dcv1Enable, _dcv1Enable);
			_dcv2Level = new DoubleSetting(statevars.Dcv2Level, setup.UnitReferences, null);
			AddSettingToReport(ReportLabel.Dcv2Level, _dcv2Level);
			_dcv2Enable = new BoolSetting(statevars.Dcv2Enable, _prop.On, _prop.Off, false);
			AddSettingToReport(ReportLabel.Dcv2Enable, _dcv2Enable);
			_portA = new AuxControlSettings(statevars.PortA);
			// Only each port's HexSetting is registered, so the report shows every port as one
			// whole value, not bit by bit.
			AddSettingToReport(ReportLabel.PortA, _portA.HexSetting);
			_portB = new AuxControlSettings(statevars.PortB);
			AddSettingToReport(ReportLabel.PortB, _portB.HexSetting);
			_portC = new AuxControlSettings(statevars.PortC);
			AddSettingToReport(ReportLabel.PortC, _portC.HexSetting);
			_portD = new AuxControlSettings(statevars.PortD);
			AddSettingToReport(ReportLabel.PortD, _portD.HexSetting);
		}
		// -------------------------------------------------
		protected override string ReportSectionHeader
		{
			get { return _prop.Header_Dcx; }
		}
		// -------------------------------------------------
		public override string ToString()
		{
			return "DcxSettings";
		}
		// -------------------------------------------------
		internal override void SerializeReportSettings(ReportSection section)
		{
			// When the board is offline, none of the registered settings are written. The section
			// gets a header entry keyed by ToString() and a DcxNotOnline flag line, both with
			// empty values.
			if (OmManager.Instance.IsDcxOnline)
			{
				base.SerializeReportSettings(section);
			}
			else
			{
				section.AddSetting(ToString(), ReportSectionHeader, String.Empty);
				section.AddSetting(ResultValidityFlags.DcxNotOnline, ResourceService.GetString(ResultValidityFlags.DcxNotOnline), string.Empty);
			}
		}
		// -------------------------------------------------
		public IDmm Dmm
		{
			// Dmm and DmmSettings return the same object, once through the IDmm interface and once
			// as the concrete type.
			get { return _dmm; }
		}
		// -------------------------------------------------
		public DmmSettings DmmSettings
		{
			get { return _dmm; }
		}
		// -------------------------------------------------
		public DoubleSetting Dcv1Level
		{
			get { return _dcv1Level; }
		}
		// -------------------------------------------------
		public DoubleSetting Dcv2Level
		{
			get { return _dcv2Level; }
		}
		// -------------------------------------------------
		public bool Dcv1Enable
		{
			// Levels are exposed as the DoubleSetting objects themselves, while the enables are
			// exposed as plain bools over their wrapped settings.
			get { return _dcv1Enable.Value; }
			set { _dcv1Enable.Value = value; }
		}
		// -------------------------------------------------
		public event EventHandler Dcv1EnableChanged
		{
			// Handlers are attached directly to the wrapped setting's ValueChanged, so they live
			// on that object, not on this class.
			add { _dcv1Enable.ValueChanged += value; }
			remove { _dcv1Enable.ValueChanged -= value; }
		}
		// -------------------------------------------------
		public bool Dcv2Enable
		{
			get { return _dcv2Enable.Value; }
			set { _dcv2Enable.Value = value; }
		}
		// -------------------------------------------------
		public event EventHandler Dcv2EnableChanged
		{
			add { _dcv2Enable.ValueChanged += value; }
			remove { _dcv2Enable.ValueChanged -= value; }
		}
		// -------------------------------------------------
		public void SetLevel(DcxDcvChannel channel, double level)
		{
			// A channel other than Dcv1 or Dcv2 falls to the default case, and the call does
			// nothing.
			switch (channel)
			{
				case DcxDcvChannel.Dcv1:
					_dcv1Level.Value = level;
					break;
				case DcxDcvChannel.Dcv2:
					_dcv2Level.Value = level;
					break;
				default:
					break;
			}
		}
		// -------------------------------------------------
		public double GetLevel(DcxDcvChannel channel)
		{
			// Starting at 0.0 means an unknown channel reads as a zero level, which looks the same
			// as a real zero.
			double result = 0.0;
			switch (channel)
			{
				case DcxDcvChannel.Dcv1:
					result = _dcv1Level.Value;
					break;
				case DcxDcvChannel.Dcv2:
					result = _dcv2Level.Value;
					break;
				default:
					break;
			}
			return result;
		}
		// -------------------------------------------------
		public void SetEnable(DcxDcvChannel channel, bool state)
		{
			switch (channel)
			{
				case DcxDcvChannel.Dcv1:
					_dcv1Enable.Value = state;
					break;
				case DcxDcvChannel.Dcv2:
					_dcv2Enable.Value = state;
					break;
				default:
					break;
			}
		}
		// -------------------------------------------------
		public bool GetEnable(DcxDcvChannel channel)
		{
			// As with GetLevel, an unknown channel gives the starting value, here false.
			bool result = false;
			switch (channel)
			{
				case DcxDcvChannel.Dcv1:
					result = _dcv1Enable.Value;
					break;
				case DcxDcvChannel.Dcv2:
					result = _dcv2Enable.Value;
					break;
				default:
					break;
			}
			return result;
		}
		// -------------------------------------------------
		public IIntSetting PortA
		{
			get { return _portA.HexSetting; }
		}
		// -------------------------------------------------
		public IIntSetting PortB
		{
			get { return _portB.HexSetting; }
		}
		// -------------------------------------------------
		public IIntSetting PortC
		{
			get { return _portC.HexSetting; }
		}
		// -------------------------------------------------
		public IIntSetting PortD
		{
			get { return _portD.HexSetting; }
		}
		// -------------------------------------------------
		private AuxControlSettings GetPortObject(DcxPort port)
		{
			// Returns null for a port outside A to D. All four state methods below check for null
			// and then do nothing or return their default.
			switch (port)
			{
				case DcxPort.PortA:
					return _portA;
				case DcxPort.PortB:
					return _portB;
				case DcxPort.PortC:
					return _portC;
				case DcxPort.PortD:
					return _portD;
				default:
					return null;
			}
		}
		// -------------------------------------------------
		public AuxControlState GetState(DcxPort port, byte bit)
		{
			AuxControlState result = AuxControlState.Off;
			AuxControlSettings ctrl = GetPortObject(port);
			if (ctrl != null)
			{
				// The bit is range-checked only after the port is found. An unknown port with bit
				// 9 returns Off without raising a range error.
				UserModelUtils.CheckRange(bit, 0, 7);
				result = ctrl[bit].Value;
			}
			return result;
		}
		// -------------------------------------------------
		public byte GetState(DcxPort port)
		{
			int result = 0;
			AuxControlSettings ctrl = GetPortObject(port);
			if (ctrl != null)
			{
				// HexSetting holds the port value as an int, and the cast below keeps only its low
				// 8 bits. For example, 0x1A5 would read back as 0xA5.
				result = ctrl.HexSetting.Value;
			}
			return (byte)result;
		}
		// -------------------------------------------------
		public void SetState(DcxPort port, byte bit, AuxControlState state)
		{
			AuxControlSettings ctrl = GetPortObject(port);
			if (ctrl != null)
			{
				UserModelUtils.CheckRange(bit, 0, 7);
				// This changes one bit through the port wrapper's indexer and leaves the other
				// bits untouched.
				ctrl[bit].Value = state;
			}
		}
		// -------------------------------------------------
		public void SetState(DcxPort port, byte value)
		{
			AuxControlSettings ctrl = GetPortObject(port);
			if (ctrl != null)
			{
				// The byte widens to int, so every value from 0 to 255 reaches HexSetting
				// unchanged.
				ctrl.HexSetting.Value = value;
			}
		}
		// -------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// On an explicit dispose, every wrapper, including the DMM object this class created,
			// is disposed and its field set to null. After that, the level, enable, port and Dmm
			// members can no longer be used.
			if (disposing)
			{
				_dcv1Level.Dispose();
				_dcv1Level = null;
				_dcv2Level.Dispose();
				_dcv2Level = null;
				_dcv1Enable.Dispose();
				_dcv1Enable = null;
				_dcv2Enable.Dispose();
				_dcv2Enable = null;
				_portA.Dispose();
				_portA = null;
				_portB.Dispose();
				_portB = null;
				_portC.Dispose();
				_portC = null;
				_portD.Dispose();
				_portD = null;
				_dmm.Dispose();
				_dmm = null;
			}
		}
	}
	// -------------------------------------------------
	// -------------------------------------------------
	// -------------------------------------------------
	public class DmmSettings :
		UserModelSettingsContainer,
		IDmm
	{
		// -------------------------------------------------
		private EnumSetting<DcxDmmMode> _mode;
		private EnumSetting<DcxOhmRange> _ohms;
		private EnumSetting<DcxVoltRange> _volts;
		private EnumSetting<DcxDmmRate> _dmmRate;
		// -------------------------------------------------
		internal DmmSettings(SignalPathSetupContext setup)
		{
			// Each of the four enum settings is created from its state variable and registered on
			// this container's report list as it is built.
			DCxSettingsKind statevars = setup.DcxSettings;
			_mode = new EnumSetting<DcxDmmMode>(statevars.DmmMode, null);
			AddSettingToReport(ReportLabel.DmmMode, _mode);
			_ohms = new EnumSetting<DcxOhmRange>(statevars.DmmOhms, null);
			AddSettingToReport(ReportLabel.DmmOhms, _ohms);
			_volts = new EnumSetting<DcxVoltRange>(statevars.DmmVolts, null);
			// The volt range uses the DmmVolts label, separate from the ohm range above.
			AddSettingToReport(ReportLabel.DmmVolts, _volts);
			_dmmRate = new EnumSetting<DcxDmmRate>(statevars.Rate, null);
			AddSettingToReport(ReportLabel.DmmRate, _dmmRate);
		}
		// -------------------------------------------------
		public double Reading
		{
			get 
			{
				return InvokeServices.DoInvoke
				(() =>
					{
						// The reading is not one of this container's settings. It is fetched live
						// from the shared state base on every get, inside DoInvoke, and no report
						// entry is registered for it.
						return OmManager.Instance.Statebase.DmmReading.Value;
					}
				);
			}
		}
		// -------------------------------------------------
		public IEnumSetting<DcxDmmMode> ModeSetting
		{
			get { return _mode; }
		}
		// -------------------------------------------------
		public DcxDmmMode Mode
		{
			get { return _mode.Value; }
			set { _mode.Value = value; }
		}
		// -------------------------------------------------
		public IEnumSetting<DcxOhmRange> OhmsSetting
		{
			get { return _ohms; }
		}
		// -------------------------------------------------
		public DcxOhmRange OhmsRange
		{
			get { return _ohms.Value; }
			set { _ohms.Value = value; }
		}
		// -------------------------------------------------
		public IEnumSetting<DcxVoltRange> VoltsSetting
		{
			get { return _volts; }
		}
		// -------------------------------------------------
		public DcxVoltRange VoltsRange
		{
			get { return _volts.Value; }
			set { _volts.Value = value; }
		}
		// -------------------------------------------------
		public IEnumSetting<DcxDmmRate> RateSetting
		{
			get { return _dmmRate; }
		}
		// -------------------------------------------------
		public DcxDmmRate Rate
		{
			get { return _dmmRate.Value; }
			set { _dmmRate.Value = value; }
		}
		// -------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Only the four enum wrappers are released. The reading has no field, so it needs no
			// cleanup.
			if (disposing)
			{
				_mode.Dispose();
				_mode = null;
				_ohms.Dispose();
				_ohms = null;
				_volts.Dispose();
				_volts = null;
				_dmmRate.Dispose();
				_dmmRate = null;
			}
		}
	}
}
