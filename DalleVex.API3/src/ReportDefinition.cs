/*
 * Exposes report layout settings to COM clients by forwarding every property and method to an
 * internal Definitions.IReportDefinition. No state is kept here, so each read and write goes
 * straight to the wrapped object. Margins comes back as a ReportMargins wrapper over whatever
 * Instance.Margins returns.
 */
using System.Runtime.InteropServices;
using Definitions = DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual makes COM generate a dual interface from the public members, so clients can bind
	/// early or through IDispatch.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReportDefinition
	{
		internal Definitions.IReportDefinition Instance { get; }

		/// <summary>
		/// Internal, so only this assembly creates wrappers; a null instance is not rejected here
		/// and fails on first member access.
		/// </summary>
		internal ReportDefinition(Definitions.IReportDefinition instance)
		{
			Instance = instance;
		}

		public string Title
		{
			get
			{
				return Instance.Title;
			}
			set
			{
				Instance.Title = value;
			}
		}
		public string Notes
		{
			get
			{
				return Instance.Notes;
			}
			set
			{
				Instance.Notes = value;
			}
		}
		public int LogoImageScalePercent
		{
			get
			{
				return Instance.LogoImageScalePercent;
			}
			set
			{
				Instance.LogoImageScalePercent = value;
			}
		}
		public LogoAlignment LogoAlignment
		{
			get
			{
				// Enum casts convert by underlying number, so both LogoAlignment enums must keep
				// matching values; no range check is made.
				return (LogoAlignment)Instance.LogoAlignment;
			}
			set
			{
				Instance.LogoAlignment = (DalleVex.API.LogoAlignment)value;
			}
		}
		public bool ShowPageNumbers
		{
			get
			{
				return Instance.ShowPageNumbers;
			}
			set
			{
				Instance.ShowPageNumbers = value;
			}
		}
		public bool ShowDateAndTime
		{
			get
			{
				return Instance.ShowDateAndTime;
			}
			set
			{
				Instance.ShowDateAndTime = value;
			}
		}
		public ReportMargins Margins
		{

			get
			{
				// A new wrapper is built on every read.
				return new ReportMargins(Instance.Margins);
			}
		}
		public bool ShowSummary
		{
			get
			{
				return Instance.ShowSummary;
			}
			set
			{
				Instance.ShowSummary = value;
			}
		}
		public bool ShowDetails
		{
			get
			{
				return Instance.ShowDetails;
			}
			set
			{
				Instance.ShowDetails = value;
			}
		}
		public double GraphWidth
		{
			get
			{
				return Instance.GraphWidth;
			}
			set
			{
				Instance.GraphWidth = value;
			}
		}
		public double GraphHeight
		{
			get
			{
				return Instance.GraphHeight;
			}
			set
			{
				Instance.GraphHeight = value;
			}
		}
		public void LoadLogoImage(string fileName)
		{
			Instance.LoadLogoImage(fileName);
		}
		public void LoadLogoImage(string fileName, bool replaceIfExists)
		{
			Instance.LoadLogoImage(fileName, replaceIfExists);
		}
		public void ClearLogoImage()
		{
			Instance.ClearLogoImage();
		}

	}
}
