//  NOTE: This is an auto-generated file. Please do not modify.

using System;
using System.Security.Permissions;
using System.Drawing;

namespace DalleVex.API
{
	#region CustomProcessingDerivedMeterResult

	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class CustomProcessingDerivedMeterResult
	{
		internal readonly ICustomProcessingDerivedMeterResult Instance;

		internal CustomProcessingDerivedMeterResult(ICustomProcessingDerivedMeterResult instance)
		{
			Instance = instance;
		}

		public CustomProcessingSourceDataType SourceDataType
		{
			get
			{
				return Instance.SourceDataType;
			}
		}

		public MeterDataSetType DataSetType
		{
			get
			{
				return Instance.DataSetType;
			}
			set
			{
				Instance.DataSetType = value;
			}
		}

		public int SourceDataSet
		{
			get
			{
				return Instance.SourceDataSet;
			}
			set
			{
				Instance.SourceDataSet = value;
			}
		}

		public SourceDataType SourceDataSetType
		{
			get
			{
				return Instance.SourceDataSetType;
			}
			set
			{
				Instance.SourceDataSetType = value;
			}
		}

		public CustomProcessingProperties Properties
		{
			get
			{
				return new CustomProcessingProperties(Instance.Properties);
			}
		}

		public GraphAxis Axis
		{
			get
			{
				return new GraphAxis(Instance.Axis);
			}
		}

		public MeterLimits Limits
		{
			get
			{
				return new MeterLimits(Instance.Limits);
			}
		}

		public int ChannelCount
		{
			get
			{
				return Instance.ChannelCount;
			}
		}

		public string[] ChannelNames
		{
			get
			{
				return Instance.ChannelNames;
			}
		}

		public double[] GetValues()
		{
			return Instance.GetValues();
		}

		public double[] GetValues(string Unit)
		{
			return Instance.GetValues(Unit);
		}

		public string[] GetText()
		{
			return Instance.GetText();
		}

		public string[] GetText(string Unit)
		{
			return Instance.GetText(Unit);
		}

		public void ExportData(string fileName, string unit)
		{
			Instance.ExportData(fileName, unit);
		}

		public void ExportData(string fileName, string unit, bool[] selectedChannels)
		{
			Instance.ExportData(fileName, unit, selectedChannels);
		}

		public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append)
		{
			Instance.ExportData(fileName, unit, selectedChannels, append);
		}

		public string GetTraceName(int traceIndex)
		{
			return Instance.GetTraceName(traceIndex);
		}

		public void SetTraceName(int traceIndex, string name)
		{
			Instance.SetTraceName(traceIndex, name);
		}

		public System.Drawing.Color GetTraceColor(int traceIndex)
		{
			return Instance.GetTraceColor(traceIndex);
		}

		public void SetTraceColor(int traceIndex, System.Drawing.Color color)
		{
			Instance.SetTraceColor(traceIndex, color);
		}

		public void ResetTraceStyle(int traceIndex)
		{
			Instance.ResetTraceStyle(traceIndex);
		}

		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		public bool IsVisible
		{
			get
			{
				return Instance.IsVisible;
			}
		}

		public GraphTitle Title
		{
			get
			{
				return new GraphTitle(Instance.Title);
			}
		}

		public DynamicResultGraph Result
		{
			get
			{
				return new DynamicResultGraph(Instance.Result);
			}
		}

		public TelviRixInputSelection Input
		{
			get
			{
				return Instance.Input;
			}
		}

		public MeasurementResultType[] DerivedResultTypes
		{
			get
			{
				return Instance.DerivedResultTypes;
			}
		}

		public string[] DerivedResultTypeNames
		{
			get
			{
				return Instance.DerivedResultTypeNames;
			}
		}

		public System.DateTime TimeStamp
		{
			get
			{
				return Instance.TimeStamp;
			}
		}

		public string Message
		{
			get
			{
				return Instance.Message;
			}
		}

		public void Show()
		{
			Instance.Show();
		}

		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, type);
		}

		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, type, width, height);
		}

		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, format);
		}

		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}

		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultType));
		}

		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}

		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}

		public string Name
		{
			get
			{
				return Instance.Name;
			}
			set
			{
				Instance.Name = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return Instance.IsValid;
			}
		}

		public MeasurementResultType ViewType
		{
			get
			{
				return Instance.ViewType;
			}
		}

		public bool Checked
		{
			get
			{
				return Instance.Checked;
			}
			set
			{
				Instance.Checked = value;
			}
		}

		public bool IsSource
		{
			get
			{
				return Instance.IsSource;
			}
		}

		public bool IsDerived
		{
			get
			{
				return Instance.IsDerived;
			}
		}

		public bool IsDocked
		{
			get
			{
				return Instance.IsDocked;
			}
		}

		public void Dock()
		{
			Instance.Dock();
		}

		public void Undock()
		{
			Instance.Undock();
		}

		public Graph Source
		{
			get
			{
				return new Graph(Instance.Source);
			}
		}
	}

	#endregion
}
