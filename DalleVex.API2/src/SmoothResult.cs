using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed partial class SmoothResult
	{
		internal readonly ISmoothResult Instance;
		internal SmoothResult(ISmoothResult instance) {
			this.Instance = instance;
		}
		public OctaveSmoothingType OctaveSmoothing { get => this.Instance.OctaveSmoothing; set => this.Instance.OctaveSmoothing = value; }
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex));
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IXYGraph)this.Instance).HasDataOnAxis(dataType, dataIndex, axis);
	}
}
