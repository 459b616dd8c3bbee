using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Interface for a XY data set
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYImportData
	{
		#region Implementation

		/// <summary>
		/// Access the underlying object
		/// </summary>
		internal IXYImportData Instance { get; private set; }
		/// <summary>
		/// This wrapper is built by CreateImportDataObject. ImportData later reads Instance back,
		/// so the wrapped object is what actually gets imported.
		/// </summary>
		internal XYImportData(IXYImportData instance)
		{
			// The instance is stored as given. A null instance fails on first member use.
			Instance = instance;
		}

		#endregion Implementation

		#region Public API

		/// <summary>
		/// The X unit
		/// </summary>
		public string XUnit
		{
			// XUnit and YUnit are read-only. They come from the units given when the data set was
			// created.
			get { return Instance.XUnit; }
		}

		/// <summary>
		/// The Y unit
		/// </summary>
		public string YUnit
		{
			get { return Instance.YUnit; }
		}

		/// <summary>
		/// The number of channels
		/// </summary>
		public int ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		/// <summary>
		/// Sets the data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xValues">The x data</param>
		/// <param name="yValues">The y data</param>
		public void SetChannelData(InputChannelIndex ch, [In] ref double[] xValues, [In] ref double[] yValues)
		{
			// The arrays are passed by ref with [In], so COM marshals them into the call but does
			// not copy changes back to the caller. Length agreement between xValues and yValues is
			// not checked here.
			Instance.SetChannelData((DalleVex.API.InputChannelIndex)ch, xValues, yValues);
		}

		/// <summary>
		/// Sets the data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		/// <param name="xValues">The x data</param>
		/// <param name="yValues">The y data</param>
		public void SetChannelData(int ch, [In] ref double[] xValues, [In] ref double[] yValues)
		{
			// This has the same marshaling as the enum overload. Both overloads must address the
			// same channel set.
			Instance.SetChannelData(ch, xValues, yValues);
		}

		/// <summary>
		/// Access the x-data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		public double[] GetXValues(InputChannelIndex ch)
		{
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch);
		}

		/// <summary>
		/// Access the x-data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		public double[] GetXValues(int ch)
		{
			// The array is returned as the underlying object gives it. Whether it is a copy
			// depends on that object.
			return Instance.GetXValues(ch);
		}

		/// <summary>
		/// Access the y-data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		public double[] GetYValues(InputChannelIndex ch)
		{
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch);
		}

		/// <summary>
		/// Access the y-data of a single channel
		/// </summary>
		/// <param name="ch">The channel index</param>
		public double[] GetYValues(int ch)
		{
			return Instance.GetYValues(ch);
		}

		#endregion Public API
	}
}
