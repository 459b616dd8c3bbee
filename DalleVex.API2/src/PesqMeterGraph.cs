using System;
using System.Drawing;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class PesqMeterGraph
	{
		internal readonly IPesqMeterGraph Instance;
		
		internal PesqMeterGraph(IPesqMeterGraph instance)
		{
			Instance = instance;
		}

		public PesqAnalysisRegion AnalysisRegion
		{
			get => Instance.AnalysisRegion;
			set
			{
				Instance.AnalysisRegion = value;
			}
		}
		
        public GraphAxis Axis => new GraphAxis(((IMeterGraph)Instance).Axis);
		

        public MeterLimits Limits => new MeterLimits(((IMeterGraph)Instance).Limits);
		

        public int ChannelCount => ((IMeterGraph)Instance).ChannelCount;
		

        public String[] ChannelNames => ((IMeterGraph)Instance).ChannelNames;
		
        public Double[] GetValues()
        {
            return ((IMeterGraph)Instance).GetValues();
        }
        public Double[] GetValues(String Unit)
        {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }
        public String[] GetText()
        {
            return ((IMeterGraph)Instance).GetText();
        }
        public String[] GetText(String Unit)
        {
            return ((IMeterGraph)Instance).GetText(Unit);
        }
        public void ExportData(String fileName, String unit)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }
        public void ExportData(String fileName, String unit, Boolean[] selectedChannels)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }
        public void ExportData(String fileName, String unit, Boolean[] selectedChannels, Boolean append)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }
        public String GetTraceName(int traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }
        public void SetTraceName(int traceIndex, String name)
        {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }
        public Color GetTraceColor(int traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
        }
        public void SetTraceColor(int traceIndex, Color color)
        {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
        }
        public void ResetTraceStyle(int traceIndex)
        {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }
        public void FitDataToView()
        {
            ((IMeterGraph)Instance).FitDataToView();
        }
		
        public bool IsVisible => ((IGraph)Instance).IsVisible;
		

        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);
		

        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);
		

        public TelviRixInputSelection Input => ((IGraph)Instance).Input;
		

        public MeasurementResultType[] DerivedResultTypes => ((IGraph)Instance).DerivedResultTypes;
		

        public String[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;
		

        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;
		

        public String Message => ((IGraph)Instance).Message;
		
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        public void Save(String filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }
        public void Save(String filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        public String Name
        {
            get => ((ISequenceResultGraph)Instance).Name;
            set
            {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }
        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;
		

        public MeasurementResultType ViewType => ((ISequenceResultGraph)Instance).ViewType;
		

        public bool Checked
        {
            get => ((ISequenceResultGraph)Instance).Checked;
            set
            {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;
		

        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;
		

        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;
		
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
	}
}
