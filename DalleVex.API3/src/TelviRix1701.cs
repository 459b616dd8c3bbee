/*
 * Gives a read-only view of hardware identification data by forwarding each getter to an
 * API.IAPx1701 instance. Nothing here is settable. Date fields are returned as strings exactly as
 * received, with no parsing.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>Provides information about the TelviRix hardware</summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class TelviRix1701
{
	internal API.IAPx1701 Instance { get; private set; }

	internal TelviRix1701(API.IAPx1701 instance)
	{
		Instance = instance;
	}

	public bool Online
	{
		get { return Instance.Online; }
	}

	public TelviRix1701Faults Faults
	{
		// Each read builds a new TelviRix1701Faults wrapper around the current Instance.Faults.
		get { return new TelviRix1701Faults(Instance.Faults); }
	}

	public string ID
	{
		get { return Instance.ID; }
	}

	public string SerialNumber
	{
		get { return Instance.SerialNumber; }
	}

	public string CalibrationDate
	{
		// Returned as the raw string, not as a DateTime, so callers have to parse it themselves.
		get { return Instance.CalibrationDate; }
	}

	public string SaturnId
	{
		// The Saturn and Titan groups expose the same six fields: Id, SerialNumber,
		// ManufactureDate, HwRevision, AdjDate and TechID.
		get { return Instance.SaturnId; }
	}

	public string SaturnSerialNumber
	{
		get { return Instance.SaturnSerialNumber; }
	}

	public string SaturnManufactureDate
	{
		get { return Instance.SaturnManufactureDate; }
	}

	public string SaturnHwRevision
	{
		get { return Instance.SaturnHwRevision; }
	}

	public string SaturnAdjDate
	{
		get { return Instance.SaturnAdjDate; }
	}

	public string SaturnTechID
	{
		get { return Instance.SaturnTechID; }
	}

	public string TitanId
	{
		get { return Instance.TitanId; }
	}

	public string TitanSerialNumber
	{
		get { return Instance.TitanSerialNumber; }
	}

	public string TitanManufactureDate
	{
		get { return Instance.TitanManufactureDate; }
	}

	public string TitanHwRevision
	{
		get { return Instance.TitanHwRevision; }
	}

	public string TitanAdjDate
	{
		get { return Instance.TitanAdjDate; }
	}

	public string TitanTechID
	{
		get { return Instance.TitanTechID; }
	}

	public bool FactoryAdjust
	{
		// FactoryAdjust is passed through as a plain flag, unchanged.
		get { return Instance.FactoryAdjust; }
	}

	public string Signature
	{
		get { return Instance.Signature; }
	}
}
}
