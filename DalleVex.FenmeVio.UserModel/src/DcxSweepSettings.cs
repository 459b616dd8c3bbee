/*
 * Holds DCX sweep settings: four port enable flags, plus a flat byte table with one byte for each
 * of ports A to D at each sweep step. The entry for step s and port p sits at index s * 4 + p, so
 * the step count is the table length divided by four. Table access runs inside
 * InvokeServices.DoInvoke. Reads return copies, and SetPortEntry edits a copy that is written back
 * as a new array. The report gets the enable flags from the base class and, when the table is
 * active for reports, the table as hexadecimal rows of four bytes.
 */
using System;
using System.Text;
using DalleVex.API;
using _prop = DalleVex.FenmeVio.UserModel.Properties.UserModelResources;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	// =====================================================
	/// <summary>Class with settings for an Amplitude sweep</summary>
	// -----------------------------------------------------
	public class DcxSweepSettings :
		UserModelSettingsContainer,
		IDcxSweepSettings
	{
		/// <summary>The DCX ports a sweep steps: A to D, one byte each per step of the port table.</summary>
		private const int MaxPorts = 4;
		// -------------------------------------------------
		/// <summary>Class that holds the setting object</summary>
		private ICustomKind_ReadWrite<byte[]> _portSweepTableVar;
		/// <summary>
		/// This exposes the raw variable, so code that uses it directly skips the DoInvoke wrapping
		/// and the copying that PortTable does.
		/// </summary>
		public ICustomKind_ReadWrite<byte[]> PortSweepTable => _portSweepTableVar;
		// -------------------------------------------------
		/// <summary>Arrays of boolean settings for the sweep inputs</summary>
		public BoolSetting[] Ports { get; private set; }

		// -------------------------------------------------
		internal DcxSweepSettings(DcxSweepSettingsKind settings)
		{
			_portSweepTableVar = settings.PortSweepTable;
			// GetPortEnable and SetPortEnable index this array with (int)port, so the slot order
			// here defines which DcxPort value reaches which setting.
			Ports = new BoolSetting[MaxPorts];
			Ports[0] = new BoolSetting(settings.PortA, ResourceService.ToResourceString(ResourceString.On), ResourceService.ToResourceString(ResourceString.Off), false);
			AddSettingToReport(ReportLabel.DcxSweepPortA, Ports[0]);
			Ports[1] = new BoolSetting(settings.PortB, ResourceService.ToResourceString(ResourceString.On), ResourceService.ToResourceString(ResourceString.Off), false);
			AddSettingToReport(ReportLabel.DcxSweepPortB, Ports[1]);
			Ports[2] = new BoolSetting(settings.PortC, ResourceService.ToResourceString(ResourceString.On), ResourceService.ToResourceString(ResourceString.Off), false);
			AddSettingToReport(ReportLabel.DcxSweepPortC, Ports[2]);
			Ports[3] = new BoolSetting(settings.PortD, ResourceService.ToResourceString(ResourceString.On), ResourceService.ToResourceString(ResourceString.Off), false);
			AddSettingToReport(ReportLabel.DcxSweepPortD, Ports[3]);
		}
		// -------------------------------------------------
		internal override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);
			if (PortSweepTable.IsActive(ActiveRuleType.Report))
			{
				StringBuilder sb = new StringBuilder();
				byte[] bytes = PortTable;
				// Each row is one step. For example, an 8-byte table prints two rows of four bytes
				// such as "0A  FF  00  01  ", each byte followed by two spaces. Integer division
				// drops any leftover bytes that do not fill a whole step.
				for (int i = 0; i < bytes.Length / MaxPorts; i++)
				{
					// A line break goes before every row except the first, so the text has no
					// trailing newline.
					if (sb.Length > 0)
					{
						sb.AppendLine();
					}
					for (int j = 0; j < MaxPorts; j++)
					{
						sb.AppendFormat("{0}  ", bytes[i * MaxPorts + j].ToString("X2"));
					}
				}
				section.AddSetting(ReportLabel.DcxSweepTable, sb.ToString());
			}
		}
		// -------------------------------------------------
		public bool GetPortEnable(DcxPort port)
		{
			return InvokeServices.DoInvoke(() =>
			{
				// (int)port indexes Ports directly, so a value outside 0 to 3 fails with an index
				// error and is not ignored.
				return Ports[(int)port].Value;
			});
		}
		// -------------------------------------------------
		public void SetPortEnable(DcxPort port, bool state)
		{
			InvokeServices.DoInvoke(() =>
			{
				return Ports[(int)port].Value = state;
			});
		}
		// -------------------------------------------------
		public byte GetPortEntry(DcxPort port, int index)
		{
			return InvokeServices.DoInvoke(() =>
			{
				// For example, step 2 of the port with value 3 is at 2 * 4 + 3 = 11.
				int listIdx = index * MaxPorts + (int)port;
				UserModelUtils.CheckRange(listIdx, 0, PortSweepTable.Value.Length);
				return PortSweepTable.Value[listIdx];
			});
		}
		// -------------------------------------------------
		public void SetPortEntry(DcxPort port, int index, byte value)
		{
			InvokeServices.DoInvoke(() =>
			{
				int listIdx = index * MaxPorts + (int)port;
				UserModelUtils.CheckRange(listIdx, 0, PortSweepTable.Value.Length);
				// The stored array is copied, changed and assigned back, so the variable receives
				// a new value through its setter instead of an in-place edit.
				byte[] table = (byte[])PortSweepTable.Value.Clone();
				table[listIdx] = value;
				PortSweepTable.Value = table;
			});
		}
		// -------------------------------------------------
		public byte[] PortTable
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					// The result is a copy, so changing it leaves the stored table alone; assign
					// it back to PortTable to store changes.
					return (byte[])PortSweepTable.Value.Clone();
				});
			}
			set
			{
				InvokeServices.DoInvoke(() =>
				{
					// The caller's array is stored as given. Its length sets the table size, and
					// through it PortNumSteps.
					return PortSweepTable.Value = value;
				});
			}
		}
		// -------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The port settings are disposed whatever the value of disposing, and then the base
			// class disposes.
			for (int i = 0; i < MaxPorts; i++)
			{
				Ports[i].Dispose();
			}
			Ports = null;
			base.Dispose(disposing);
		}
		// -------------------------------------------------
		#region IDcxSweepSettings Members

		public int PortNumSteps
		{
			// For example, a 12-byte table gives 12 / 4 = 3 steps.
			get { return PortSweepTable.Value.Length / MaxPorts; }
		}

		public event EventHandler PortNumStepsChanged
		{
			// Handlers attach to the table variable's own ValueChanged, so they follow changes to
			// the table's value, not a separate step-count check.
			add { ((IScalarKind)PortSweepTable).ValueChanged += value; }
			remove { ((IScalarKind)PortSweepTable).ValueChanged -= value; }
		}

		#endregion
	}
}
