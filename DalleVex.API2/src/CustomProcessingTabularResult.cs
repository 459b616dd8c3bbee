//  NOTE: This is an auto-generated file. Please do not modify.

using System;
using System.Security.Permissions;

namespace DalleVex.API
{
	#region CustomProcessingTabularResult

	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class CustomProcessingTabularResult
	{
		internal readonly ICustomProcessingTabularResult Instance;

		internal CustomProcessingTabularResult(ICustomProcessingTabularResult instance)
		{
			Instance = instance;
		}

		public CustomProcessingProperties Properties
		{
			get
			{
				return new CustomProcessingProperties(Instance.Properties);
			}
		}

		public CustomProcessingSourceDataType SourceDataType
		{
			get
			{
				return Instance.SourceDataType;
			}
		}

		public int RowCount
		{
			get
			{
				return Instance.RowCount;
			}
		}

		public int ColumnCount
		{
			get
			{
				return Instance.ColumnCount;
			}
		}

		public string GetValue(int row, int col)
		{
			return Instance.GetValue(row, col);
		}

		public void ExportData(string fileName)
		{
			Instance.ExportData(fileName);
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
