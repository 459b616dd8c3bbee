using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TabularResult
    {
        internal readonly ITabularResult Instance;

        internal TabularResult(ITabularResult instance)
        {
            Instance = instance;
        }

        public int RowCount => Instance.RowCount;

        public int ColumnCount => Instance.ColumnCount;

        public string GetValue(int row, int col)
        {
            return Instance.GetValue(row, col);
        }

        public void ExportData(string fileName)
        {
            Instance.ExportData(fileName);
        }

        public bool IsVisible => ((IGraph)Instance).IsVisible;

        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);

        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);

        public TelviRixInputSelection Input => ((IGraph)Instance).Input;

        public MeasurementResultType[] DerivedResultTypes => ((IGraph)Instance).DerivedResultTypes;

        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;

        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;

        public string Message => ((IGraph)Instance).Message;

        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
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

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        public string Name
        {
            get => ((ISequenceResultGraph)Instance).Name;
            set => ((ISequenceResultGraph)Instance).Name = value;
        }

        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;

        public MeasurementResultType ViewType => ((ISequenceResultGraph)Instance).ViewType;

        public bool Checked
        {
            get => ((ISequenceResultGraph)Instance).Checked;
            set => ((ISequenceResultGraph)Instance).Checked = value;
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
