/*
 * Forwards the four margin values of a Definitions.IReportMargins to COM clients; writes reach the
 * wrapped object directly, so edits through ReportDefinition.Margins act on whatever margins
 * object it wrapped.
 */
using System.Runtime.InteropServices;
using Definitions = DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReportMargins
	{
		internal Definitions.IReportMargins Instance { get; }

		internal ReportMargins(Definitions.IReportMargins instance)
		{
			Instance = instance;
		}

		public float Left
		{
			get
			{
				return Instance.Left;
			}
			set
			{
				Instance.Left = value;
			}
		}
		public float Right
		{
			get
			{
				return Instance.Right;
			}
			set
			{
				Instance.Right = value;
			}
		}
		public float Top
		{
			get
			{
				return Instance.Top;
			}
			set
			{
				Instance.Top = value;
			}
		}
		public float Bottom
		{
			get
			{
				return Instance.Bottom;
			}
			set
			{
				Instance.Bottom = value;
			}
		}


	}
}
