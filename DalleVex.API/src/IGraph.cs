using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	/// <summary>
	/// A result graph that can be shown, saved, docked and used as the source of derived results.
	/// </summary>
	public interface IGraph : ISequenceResultGraph, IDockableWindowBase
	{
		void Show();
		
		bool IsVisible { get; }

		IGraphTitle Title { get; }

		/// <summary>
		/// The size form sets the saved image's width and height.
		/// </summary>
		void Save(string filename, GraphImageType type);

		void Save(string filename, GraphImageType type, int width, int height);

		void SaveReport(string fileName, ReportExportFormat format);

		void CopyToClipboard();

		/// <summary> The underlying value object of this graph.</summary>
		IDynamicResultGraph Result { get; }

		/// <summary> Input of this result.</summary>
		TelviRixInputSelection Input { get; }

		/// <summary> The possible types of derived results.</summary>
		MeasurementResultType[] DerivedResultTypes { get; }

		/// <summary> Creates a derived result of the specified @type.</summary>
		IGraph AddDerivedResult(MeasurementResultType derivedResultType);

		/// <summary> Creates a derived result of the type specified by @type.</summary>
		IGraph AddDerivedResult(string derivedResultTypeName);

		/// <summary> The possible types names of derived results.</summary>
		string[] DerivedResultTypeNames { get; }

		/// <summary> Timestamp of this result indicating when it was created.</summary>
		DateTime TimeStamp { get; }

		/// <summary> Restores the zoom/pan factors to their original values.</summary>
		void SetZoomPanToOriginal();

		/// <summary> Text message associated with the graph.</summary>
		string Message { get; }
	}
}
