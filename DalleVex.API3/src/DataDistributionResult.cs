using System;
using System.Collections.Generic;
using System.Linq;

using IC = DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// Exposes a data distribution result to COM through an auto-dual class interface, so adding,
   /// removing or reordering public members changes the dispatch layout that clients bind to.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible( true )]
   [System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
   public sealed class DataDistributionResult
   {
      /// <summary>
      /// The engine result that all members forward to; no state is held in this wrapper.
      /// </summary>
      internal IC.IDataDistributionResult Instance { get; }
      /// <summary>
      /// Internal, so instances are made only inside this assembly around an existing engine
      /// result.
      /// </summary>
      internal DataDistributionResult( IC.IDataDistributionResult instance )
      {
         // The reference is stored as given and never replaced.
         Instance = instance;
      }
      
      /// <summary>
      /// DistributionType and DataSetType are stored in the engine; setting one does not change the
      /// other here.
      /// </summary>
      public DataDistributionType DistributionType { get { return (DataDistributionType)Instance.DistributionType; } set { Instance.DistributionType = (DalleVex.API.DataDistributionType)value; } }
      public MeterDataSetType DataSetType { get { return (MeterDataSetType)Instance.DataSetType; } set { Instance.DataSetType = (DalleVex.API.MeterDataSetType)value; } }
      /// <summary>
      /// Controls which peak histogram trace in corresponding peak1/peak2 intermod analyzer height distribution result,
      /// base level in DFD, peak number in NPeak, or resolution number in multi-tone distributions to use as source data for the result.
      /// </summary>
      public int SourceDataSet { get { return Instance.SourceDataSet; } set { Instance.SourceDataSet = value; } }
      /// <summary>
      /// Source data type is typically MainPrimary, SECONDARY for intermod results, and Tertiary for DFD base level results.
      /// </summary>
      public SourceDataType SourceDataSetType { get { return (SourceDataType)Instance.SourceDataSetType; } set { Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value; } }

      /// <summary>
      /// Deviation values are read as the engine returns them; the unit overload leaves unit
      /// parsing to the engine.
      /// </summary>
      public double[] GetDeviation() { return Instance.GetDeviation(); }
      public double[] GetDeviation( string unit ) { return Instance.GetDeviation( unit ); }
      public string[] GetDeviationText() { return Instance.GetDeviationText(); }
      public string[] GetDeviationText( string unit ) { return Instance.GetDeviationText( unit ); }

      /// <summary>
      /// Each read builds a new GraphAxis or MeterLimits wrapper around the engine object.
      /// </summary>
      public GraphAxis Axis { get { return new GraphAxis( Instance.Axis ); } }
      public MeterLimits Limits { get { return new MeterLimits( Instance.Limits ); } }
      public int ChannelCount { get { return Instance.ChannelCount; } }
      public string[] ChannelNames { get { return Instance.ChannelNames; } }
      /// <summary>
      /// Unlike CustomXYGraph, these reads take no channel argument; the engine returns data
      /// covering all channels.
      /// </summary>
      public double[] GetValues() { return Instance.GetValues(); }
      /// <summary>
      /// The parameter name Unit is capitalised, unlike the other members; COM clients that use
      /// named arguments see that name.
      /// </summary>
      public double[] GetValues( string Unit ) { return Instance.GetValues( Unit ); }
      public string[] GetText() { return Instance.GetText(); }
      public string[] GetText( string Unit ) { return Instance.GetText( Unit ); }
      /// <summary>
      /// Exports the graph data in the data table format.
      /// </summary>
      public void ExportData( string fileName, string unit ) { Instance.ExportData( fileName, unit ); }
      /// <summary>
      /// Exports the graph data in the data table format.
      /// </summary>
      public void ExportData( string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels ) { Instance.ExportData( fileName, unit, selectedChannels ); }
      /// <summary>
      /// Exports the graph data in the data table format.
      /// </summary>
      public void ExportData( string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, bool append ) { Instance.ExportData( fileName, unit, selectedChannels, append ); }
      /// <summary>
      /// Trace indexes are checked only by the engine.
      /// </summary>
      public string GetTraceName( int traceIndex ) { return Instance.GetTraceName( traceIndex ); }
      public void SetTraceName( int traceIndex, string name ) { Instance.SetTraceName( traceIndex, name ); }
      /// <summary>
      /// The engine color is converted to APColor on the way out and back on the way in, so the two
      /// conversions must map the same values both ways.
      /// </summary>
      public APColor GetTraceColor( int traceIndex ) { return Instance.GetTraceColor( traceIndex ).ToAP(); }
      public void SetTraceColor( int traceIndex, APColor color ) { Instance.SetTraceColor( traceIndex, color.ToColor() ); }
      /// <summary>
      /// Returns the trace's name and color to what the engine uses by default, undoing
      /// SetTraceName and SetTraceColor.
      /// </summary>
      public void ResetTraceStyle( int traceIndex ) { Instance.ResetTraceStyle( traceIndex ); }
      /// <summary>
      /// Have the graph resize so that the plot fills the available graph area.
      /// </summary>
      public void FitDataToView() { Instance.FitDataToView(); }

      public bool IsVisible { get { return Instance.IsVisible; } }
      public GraphTitle Title { get { return new GraphTitle( Instance.Title ); } }
      public DynamicResultGraph Result { get { return new DynamicResultGraph( Instance.Result ); } }
      public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
      /// <summary>
      /// The conversion keeps the engine's order, and an empty engine list gives an empty array.
      /// </summary>
      public MeasurementResultTypeEnum[] DerivedResultTypes { get { var ret = new List<MeasurementResultTypeEnum>(); foreach(var resultType in Instance.DerivedResultTypes) { ret.Add( resultType.ToEnum() ); } return ret.ToArray(); } }
      public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
      public DateTime TimeStamp { get { return Instance.TimeStamp; } }
      public string Message { get { return Instance.Message; } }
      public void Show() { Instance.Show(); }
      /// <summary>
      /// Saves the graph to an image file.
      /// </summary>
      /// <param name="filename">The name of the file to save the graph to. The '.' character may not appear in the file name.</param>
      /// <param name="type">The type of image file to save the graph as.</param>
      /// <remarks>When <see cref="GraphImageType.EmfPlus"/> is used, the exact size of the image depends on use of window resize and maximize.</remarks>
      public void Save( string filename, GraphImageType type ) { Instance.Save( filename, (DalleVex.API.GraphImageType)type ); }
      /// <summary>
      /// Saves the graph to an image file.
      /// </summary>
      /// <param name="filename">The name of the file to save the graph to. The '.' character may not appear in the file name.</param>
      /// <param name="type">The type of image file to save the graph as.</param>
      /// <param name="width">Pixel width.</param>
      /// <param name="height">Pixel height.</param>
      /// <remarks>
      /// If width or height is less than or equal to zero, the appropriate dimension is calculated using the internal graph aspect ratio.
      /// For example, specifying an image width of 100 will cause the height to be calculated to maintain the internal aspect ratio.
      /// Specifying a width and height will freely resize without regard to the internal aspect ratio.
      /// When <see cref="GraphImageType.EmfPlus"/> is used, the exact size of the image depends on use of window resize and maximize.
      /// </remarks>
      public void Save( string filename, GraphImageType type, int width, int height ) { Instance.Save( filename, (DalleVex.API.GraphImageType)type, width, height ); }
      /// <summary>
      /// The file format and writing are left to the engine.
      /// </summary>
      public void SaveReport( string fileName, ReportExportFormat format ) { Instance.SaveReport( fileName, (DalleVex.API.ReportExportFormat)format ); }
      public void CopyToClipboard() { Instance.CopyToClipboard(); }
      /// <summary>
      /// Defines a new derived result that is automatically updated after acquisition of this object.
      /// </summary>
      public Graph AddDerivedResult( MeasurementResultTypeEnum derivedResultType ) { return new Graph( Instance.AddDerivedResult( derivedResultType.ToMeasurementResultType() ) ); }
      /// <summary>
      /// Defines a new derived result that is automatically updated after acquisition of this object.
      /// </summary>
      public Graph AddDerivedResult( string derivedResultTypeName ) { return new Graph( Instance.AddDerivedResult( derivedResultTypeName ) ); }

      /// <summary>
      /// Restores the view that FitDataToView or interaction may have changed.
      /// </summary>
      public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }

      public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
      public bool IsValid { get { return Instance.IsValid; } }
      /// <summary>
      /// The engine result type is converted through ToEnum.
      /// </summary>
      public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
      public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
      public bool IsSource { get { return Instance.IsSource; } }
      public bool IsDerived { get { return Instance.IsDerived; } }
      /// <summary>
      /// Dock and Undock forward without checking IsDocked.
      /// </summary>
      public bool IsDocked { get { return Instance.IsDocked; } }
      public void Dock() { Instance.Dock(); }
      public void Undock() { Instance.Undock(); }

      /// <summary>
      /// Wraps the engine's source graph in a fresh Graph on every read.
      /// </summary>
      public Graph Source { get { return new Graph( Instance.Source ); } }
   }
}
