using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper around an IXYLevelAndDistortionDataTrace; every member forwards straight
	/// to Instance, so state lives in the wrapped object and two wrappers over the same instance
	/// see the same values.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYLevelAndDistortionDataTrace
	{

		#region Internal Members...
		/// <summary>
		/// Member field: the actual API instance that this class wraps (externally accessible from other classes to have access to all underlying members in a controlled way for internal use only)
		/// </summary>
		internal IXYLevelAndDistortionDataTrace Instance { get; private set; }

		/// <summary>
		/// Default constructor: to be called by the internal API exports to push raw API Instance into this class
		/// </summary>
		/// <remarks>
		/// The compiler generates a default private constructor if this is not set. However, Doxygen generates a public default constructor if it doesn't find this constructor declared
		/// Note that this method is only expected to be called from this folder through the API3 bridging and not by users.
		/// </remarks>
		internal XYLevelAndDistortionDataTrace(IXYLevelAndDistortionDataTrace instance)
		{
			Instance = instance;
		}
		#endregion Internal Members...
		/// <summary>
		/// Harmonic selection is offered by enum and by plain Int32 so COM callers can pass either;
		/// both overloads forward unchanged and any range check is left to the wrapped trace.
		/// </summary>
		public void SelectHarmonic(DistortionHarmonicIndex harmIndex, bool selected)
		{
			Instance.SelectHarmonic((DalleVex.API.DistortionHarmonicIndex)harmIndex, selected);
		}
		public void SelectHarmonic(Int32 harmIndex, bool selected)
		{
			Instance.SelectHarmonic(harmIndex, selected);
		}
		public bool IsHarmonicSelected(DistortionHarmonicIndex harmIndex)
		{
			return Instance.IsHarmonicSelected((DalleVex.API.DistortionHarmonicIndex)harmIndex);
		}
		public bool IsHarmonicSelected(Int32 harmIndex)
		{
			return Instance.IsHarmonicSelected(harmIndex);
		}
		public XYDataSetType DataSetType
		{
			// Data set, channel and name members are reached by casting Instance to IXYDataTrace
			// or IDerivedDataTrace, so the wrapped object must implement those interfaces or the
			// cast throws InvalidCastException.
			get { return (XYDataSetType)((IXYDataTrace)Instance).DataSetType; }
			set { ((IXYDataTrace)Instance).DataSetType = (DalleVex.API.XYDataSetType)value; }
		}
		public Int32 SourceDataSet
		{
			get { return ((IXYDataTrace)Instance).SourceDataSet; }
			set { ((IXYDataTrace)Instance).SourceDataSet = value; }
		}
		public SourceDataType SourceDataSetType
		{
			get { return (SourceDataType)((IXYDataTrace)Instance).SourceDataSetType; }
			set { ((IXYDataTrace)Instance).SourceDataSetType = (DalleVex.API.SourceDataType)value; }
		}
		/// <summary>
		/// AllChannels is read and written on the wrapped trace itself; this class keeps no copy,
		/// so SelectChannel and AllChannels interact only as the wrapped trace defines.
		/// </summary>
		public Boolean AllChannels
		{
			get { return ((IXYDataTrace)Instance).AllChannels; }
			set { ((IXYDataTrace)Instance).AllChannels = value; }
		}
		/// <summary>
		/// Channel selection mirrors the harmonic pattern: an InputChannelIndex overload and an
		/// Int32 overload, both forwarded without validation.
		/// </summary>
		public void SelectChannel(InputChannelIndex ch, Boolean selected)
		{
			((IXYDataTrace)Instance).SelectChannel((DalleVex.API.InputChannelIndex)ch, selected);
		}
		public void SelectChannel(Int32 ch, Boolean selected)
		{
			((IXYDataTrace)Instance).SelectChannel(ch, selected);
		}
		public bool IsChannelSelected(InputChannelIndex ch)
		{
			return ((IXYDataTrace)Instance).IsChannelSelected((DalleVex.API.InputChannelIndex)ch);
		}
		public bool IsChannelSelected(Int32 ch)
		{
			return ((IXYDataTrace)Instance).IsChannelSelected(ch);
		}
		public String Name
		{
			get { return ((IDerivedDataTrace)Instance).Name; }
			set { ((IDerivedDataTrace)Instance).Name = value; }
		}
		/// <summary>
		/// Delete acts on the wrapped trace; this wrapper keeps its reference afterwards, so
		/// callers should drop it too.
		/// </summary>
		public void Delete()
		{
			((IDerivedDataTrace)Instance).Delete();
		}
	}
}
