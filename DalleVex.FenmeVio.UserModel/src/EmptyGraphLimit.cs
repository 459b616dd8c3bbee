/*
 * Provides a do-nothing graph limit that satisfies IGraphLimit, IGraphLimitData and
 * ISequenceResultXyGraphLimit, for callers that need a limit object when no limit is defined.
 * Every read returns an empty array created inside InvokeServices.DoInvoke. Every write, import,
 * export, copy and offset call returns without effect, and every limit check reports a pass with
 * no channels present. Only the limit offset curve members reach outside the class: creating a
 * curve throws, while listing and loading forward to GraphLimit static methods with a null first
 * argument. Deriving from MarshalByRefObject lets code in another application domain use an
 * instance by reference.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using System;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Most members are virtual, so a subclass can replace any of these empty results.
	/// CreateLimitOffsetCurve, the two string-based OffsetValues overloads and the offset curve
	/// list and load members are not virtual.
	/// </summary>
	internal class EmptyGraphLimit : MarshalByRefObject, IGraphLimit, IGraphLimitData, ISequenceResultXyGraphLimit
	{
		public virtual GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit)
		{
			// Each getter builds a fresh zero-length array, whatever the channel or units, so
			// callers get an empty result rather than null.
			return InvokeServices.DoInvoke(() => new GraphPoint[0]);
		}
		public virtual GraphPoint[] GetValues(InputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() => new GraphPoint[0]);
		}
		public virtual GraphPoint[] GetValues(int ch, string xUnit, string yUnit)
		{
			return InvokeServices.DoInvoke(() => new GraphPoint[0]);
		}
		public virtual GraphPoint[] GetValues(int ch)
		{
			return InvokeServices.DoInvoke(() => new GraphPoint[0]);
		}
		public virtual GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit)
		{
			return InvokeServices.DoInvoke(() => new GraphStringPoint[0]);
		}
		public virtual GraphStringPoint[] GetText(InputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() => new GraphStringPoint[0]);
		}
		public virtual GraphStringPoint[] GetText(int ch, string xUnit, string yUnit)
		{
			return InvokeServices.DoInvoke(() => new GraphStringPoint[0]);
		}
		public virtual GraphStringPoint[] GetText(int ch)
		{
			return InvokeServices.DoInvoke(() => new GraphStringPoint[0]);
		}
		/// <summary>
		/// Setters ignore their arguments and store nothing, so later GetXValues or GetYValues
		/// calls still return empty arrays.
		/// </summary>
		public virtual void SetValues(double[] xValues, double[] yValues)
		{
		}
		public virtual void SetValues(InputChannelIndex ch, double[] xValues, double[] yValues)
		{
		}
		public virtual void SetValues(int ch, double[] xValues, double[] yValues)
		{
		}
		public virtual double[] GetXValues(InputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() => new double[0]);
		}
		public virtual double[] GetYValues(InputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() => new double[0]);
		}
		public virtual double[] GetXValues(int ch)
		{
			return InvokeServices.DoInvoke(() => new double[0]);
		}
		public virtual double[] GetYValues(int ch)
		{
			return InvokeServices.DoInvoke(() => new double[0]);
		}
		public virtual void SetX(InputChannelIndex channel, int index, double x)
		{
		}
		public virtual void SetX(int channel, int index, double x)
		{
		}
		public virtual void SetY(InputChannelIndex channel, int index, double y)
		{
		}
		public virtual void SetY(int channel, int index, double y)
		{
		}
		public virtual void Clear()
		{
		}
		public virtual void RemoveChannel(InputChannelIndex channel)
		{
		}
		public virtual void RemoveChannel(int channel)
		{
		}
		public virtual void ImportData(string fileName)
		{
		}
		public virtual void ImportData(string fileName, string limitCurveName, bool invertOffset, bool invertdata)
		{
		}
		public string CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists)
		{
			// Unlike the silent setters, creating an offset curve is rejected with an
			// APError.ThisActionIsProhibited exception.
			throw ApiExtensions.MakeException(APError.ThisActionIsProhibited);
		}

		/// <summary>
		/// Gets the compatible limit offset curves
		/// </summary>
		public string[] LimitOffsetCurves => InvokeServices.DoInvoke(() => GraphLimit.GetCompatibleLimitOffsetCurves(null));

		/// <summary>
		/// Loads a limit offset curve from a file
		/// </summary>
		public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists)
		{
			// The unit references are read from the shared OmManager state at call time and cast
			// to IReferencedValues before being passed on.
			InvokeServices.DoInvoke(() => GraphLimit.LoadLimitOffsetCurve(null, fileName, replaceIfExists, (DalleVex.Core.IReferencedValues)OmManager.Instance.Statebase.UnitReferences.Value));
		}
		public virtual void ExportData(string fileName)
		{
		}
		/// <summary>
		/// Enabled is a plain stored flag; nothing in this class reads it, so setting it does not
		/// change the pass results below.
		/// </summary>
		public virtual bool Enabled { get; set; }
		public virtual void CopyFromGraphData(NumberOfGraphPoints dataPoints, int pointcount)
		{
		}
		public virtual void CopyFromGraphData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointcount)
		{
		}
		public virtual void OffsetValues(double adjustment)
		{
		}
		public virtual void OffsetValues(double[] adjustment)
		{
		}
		public void OffsetValues(string limitCurveName, bool invertData)
		{
		}
		public void OffsetValues(string limitCurveName, bool invertData, bool[] selectedChs)
		{
		}
		/// <summary>
		/// With no limits defined, every check passes for any channel, HasLimitOnChannel returns
		/// false and ChannelCount is 0.
		/// </summary>
		public virtual bool PassedLimitCheck => true;
		public virtual bool PassedLimitCheckOnChannel(InputChannelIndex ch)
		{
			return true;
		}
		public virtual bool PassedLimitCheckOnChannel(int ch)
		{
			return true;
		}
		public virtual bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex)
		{
			return true;
		}
		public virtual bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
		{
			return true;
		}
		public virtual bool HasLimitOnChannel(InputChannelIndex ch)
		{
			return false;
		}
		public virtual bool HasLimitOnChannel(int ch)
		{
			return false;
		}
		public virtual int ChannelCount => 0;
	}
}
