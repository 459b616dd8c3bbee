//  NOTE: This is an auto-generated file. Please do not modify.

using System.Drawing.Drawing2D;
using System.Drawing;
using System.Security.Permissions;

namespace DalleVex.API
{
	#region CursorHarmonic

	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class CursorHarmonic
	{
		internal readonly ICursorHarmonic Instance;

		internal CursorHarmonic(ICursorHarmonic instance)
		{
			Instance = instance;
		}

		public HarmonicTraceInfo AttachedTrace
		{
			get
			{
				return new HarmonicTraceInfo(Instance.AttachedTrace);
			}
		}

		public void AttachHarmonic(SourceDataType dataType, int dataIndex, int channel, int harmonicIndex)
		{
			Instance.AttachHarmonic(dataType, dataIndex, channel, harmonicIndex);
		}

		public void AttachHarmonic(SourceDataType dataType, int dataIndex, InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
		{
			Instance.AttachHarmonic(dataType, dataIndex, channel, harmonicIndex);
		}

		public void AttachHarmonic(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
		{
			Instance.AttachHarmonic(channel, harmonicIndex);
		}

		public void AttachHarmonic(int channel, int harmonicIndex)
		{
			Instance.AttachHarmonic(channel, harmonicIndex);
		}

		public string Label
		{
			get
			{
				return Instance.Label;
			}
			set
			{
				Instance.Label = value;
			}
		}

		public bool ShowLabel
		{
			get
			{
				return Instance.ShowLabel;
			}
			set
			{
				Instance.ShowLabel = value;
			}
		}

		public bool Visible
		{
			get
			{
				return Instance.Visible;
			}
			set
			{
				Instance.Visible = value;
			}
		}

		public double XValue
		{
			get
			{
				return Instance.XValue;
			}
			set
			{
				Instance.XValue = value;
			}
		}

		public double YValue
		{
			get
			{
				return Instance.YValue;
			}
			set
			{
				Instance.YValue = value;
			}
		}

		public System.Drawing.Drawing2D.DashStyle LineStyle
		{
			get
			{
				return Instance.LineStyle;
			}
			set
			{
				Instance.LineStyle = value;
			}
		}

		public int LineWidth
		{
			get
			{
				return Instance.LineWidth;
			}
			set
			{
				Instance.LineWidth = value;
			}
		}

		public System.Drawing.Color Color
		{
			get
			{
				return Instance.Color;
			}
			set
			{
				Instance.Color = value;
			}
		}

		public CursorShape Shape
		{
			get
			{
				return Instance.Shape;
			}
			set
			{
				Instance.Shape = value;
			}
		}

		public bool Selected
		{
			get
			{
				return Instance.Selected;
			}
			set
			{
				Instance.Selected = value;
			}
		}

		public Graticule HorizontalGraticule
		{
			get
			{
				return Instance.HorizontalGraticule;
			}
			set
			{
				Instance.HorizontalGraticule = value;
			}
		}

		public Graticule VerticalGraticule
		{
			get
			{
				return Instance.VerticalGraticule;
			}
			set
			{
				Instance.VerticalGraticule = value;
			}
		}

		public void Attach(int channel, VerticalAxis axis)
		{
			Instance.Attach(channel, axis);
		}

		public void Attach(InputChannelIndex channel, VerticalAxis axis)
		{
			Instance.Attach(channel, axis);
		}

		public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis)
		{
			Instance.Attach(dataType, dataIndex, channel, axis);
		}

		public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis)
		{
			Instance.Attach(dataType, dataIndex, channel, axis);
		}

		public void Detach()
		{
			Instance.Detach();
		}

		public void Center()
		{
			Instance.Center();
		}
	}

	#endregion
}
