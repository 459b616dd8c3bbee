/*
 * Presents an IGraph to COM clients as one class, forwarding calls and converting types at the
 * boundary. Result types go through MeasurementResultTypeExtensions in both directions, and other
 * enums go by numeric cast. Child objects such as the title, the result and derived graphs are
 * wrapped anew on each access. Name through Undock reach ISequenceResultGraph and
 * IDockableWindowBase members by casting the same wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class Graph {
		internal IGraph Instance { get; }
		internal Graph(IGraph instance) => Instance = instance;

		public bool IsVisible => Instance.IsVisible;
		public GraphTitle Title => new GraphTitle(Instance.Title);
		public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
		public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
		/// <summary>
		/// Each read builds a fresh array by converting every source result type with ToEnum, and
		/// an empty source gives an empty array.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes { get { var r = new List<MeasurementResultTypeEnum>(); foreach (var i in Instance.DerivedResultTypes) r.Add(MeasurementResultTypeExtensions.ToEnum(i)); return r.ToArray(); } }
		public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
		public DateTime TimeStamp => Instance.TimeStamp;
		public string Message => Instance.Message;
		public void Show() => Instance.Show();
		public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		public void Save(string filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		public void CopyToClipboard() => Instance.CopyToClipboard();
		/// <summary>
		/// The returned Graph wraps whatever object Instance.AddDerivedResult gives back, after the
		/// enum is converted to the source result type.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType)));
		public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();
		/// <summary>
		/// These casts need the wrapped object to implement ISequenceResultGraph; if it does not,
		/// the explicit cast throws InvalidCastException.
		/// </summary>
		public string Name { get => ((ISequenceResultGraph)Instance).Name; set => ((ISequenceResultGraph)Instance).Name = value; }
		public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;
		public MeasurementResultTypeEnum ViewType => MeasurementResultTypeExtensions.ToEnum(((ISequenceResultGraph)Instance).ViewType);
		public bool Checked { get => ((ISequenceResultGraph)Instance).Checked; set => ((ISequenceResultGraph)Instance).Checked = value; }
		public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;
		public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;
		/// <summary>
		/// The docking members likewise cast to IDockableWindowBase and throw InvalidCastException
		/// if that interface is not implemented.
		/// </summary>
		public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;
		public void Dock() => ((IDockableWindowBase)Instance).Dock();
		public void Undock() => ((IDockableWindowBase)Instance).Undock();
	}
}
