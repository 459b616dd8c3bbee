/*
 * Exposes recorder measurement results to COM as twenty XYGraph properties, one per result kind,
 * each forwarding to the member of the same name on the internal IRecorderResults. Every getter
 * wraps the inner graph in a new XYGraph on each read, so repeated reads return distinct objects,
 * and the class holds no state beyond Instance.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class RecorderResults
	{
		internal IRecorderResults Instance { get; }

		/// <summary>
		/// Stores the inner results object as given; no getter checks it, so a null instance shows
		/// up only when a property is read.
		/// </summary>
		internal RecorderResults(IRecorderResults instance)
		{
			this.Instance = instance;
		}

		public DalleVex.API3.XYGraph Level
		{
			// A new XYGraph is built on each access, so keep the returned object when making
			// several calls on the same graph instead of reading the property again each time.
			get { return new DalleVex.API3.XYGraph(this.Instance.Level); }
		}

		public DalleVex.API3.XYGraph Gain
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Gain); }
		}

		public DalleVex.API3.XYGraph Phase
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Phase); }
		}

		public DalleVex.API3.XYGraph ThdNLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ThdNLevel); }
		}

		public DalleVex.API3.XYGraph ThdNRatio
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ThdNRatio); }
		}

		public DalleVex.API3.XYGraph AverageJitterLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.AverageJitterLevel); }
		}

		public DalleVex.API3.XYGraph Sinad
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Sinad); }
		}

		public DalleVex.API3.XYGraph ErrorRate
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ErrorRate); }
		}

		public DalleVex.API3.XYGraph BandpassLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.BandpassLevel); }
		}

		public DalleVex.API3.XYGraph CrestFactor
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.CrestFactor); }
		}

		public DalleVex.API3.XYGraph Frequency
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Frequency); }
		}

		public DalleVex.API3.XYGraph PeakLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.PeakLevel); }
		}

		public DalleVex.API3.XYGraph InputSampleRate
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.InputSampleRate); }
		}

		public DalleVex.API3.XYGraph ImdRatio
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ImdRatio); }
		}

		public DalleVex.API3.XYGraph RmsLevelRatio
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.RmsLevelRatio); }
		}

		public DalleVex.API3.XYGraph DigitalInterfaceLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DigitalInterfaceLevel); }
		}

		public DalleVex.API3.XYGraph DcLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DcLevel); }
		}

		public DalleVex.API3.XYGraph ResistanceDcx
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ResistanceDcx); }
		}

		public DalleVex.API3.XYGraph DcLevelDcx
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DcLevelDcx); }
		}

		public DalleVex.API3.XYGraph CrestFactorVsMeasuredLevel
		{
			// Last of the twenty graph properties; a new result kind needs a member on
			// IRecorderResults and a getter that follows this same pattern.
			get { return new DalleVex.API3.XYGraph(this.Instance.CrestFactorVsMeasuredLevel); }
		}
	}
}
