using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Class representing the Specify Single Data Point from Level and Distortion result.
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class SpecifySingleDataPointFromLevelAndDistortionResult
   {
      internal readonly API2.ISpecifySingleDataPointFromLevelAndDistortionResult Instance;

      internal SpecifySingleDataPointFromLevelAndDistortionResult(API2.ISpecifySingleDataPointFromLevelAndDistortionResult instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// X-Axis Point Selection Value
      /// </summary>
      public double XValue
      {
         get
         {
            return this.Instance.XValue;
         }
         set
         {
            this.Instance.XValue = value;
         }
      }

      /// <summary>
      /// X-Axis Storage Object
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public GraphAxis Axis
      {
         get
         {
            return new GraphAxis(((API2.IMeterGraph)this.Instance).Axis);
         }
      }

      /// <summary>
      /// Graph limit settings object
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public MeterLimits Limits
      {
         get
         {
            return new MeterLimits(((API2.IMeterGraph)this.Instance).Limits);
         }
      }

      /// <summary>
      /// Number of traces
      /// </summary>
      public int ChannelCount
      {
         get
         {
            return ((API2.IMeterGraph)this.Instance).ChannelCount;
         }
      }

      /// <summary>
      /// Channel names
      /// </summary>
      public string[] ChannelNames
      {
         get
         {
            return ((API2.IMeterGraph)this.Instance).ChannelNames;
         }
      }

      /// <summary>
      /// Gets the current trace values. Units of values can be specified using GetValues(String) method override.
      /// </summary>
      public double[] GetValues()
      {
         return ((API2.IMeterGraph)this.Instance).GetValues();
      }

      /// <summary>
      /// Gets the current trace values.
      /// </summary>
      /// <param name="Unit">The measurement unit you'd like these values in (E.g. V, dB, %).</param>
      public double[] GetValues(String Unit)
      {
         return ((API2.IMeterGraph)this.Instance).GetValues(Unit);
      }

      /// <summary>
      /// A string representation of the current value of each trace at its crosshair point.
      /// This is the same string the user would see in the graph label or in the ResultSummary.
      /// </summary>
      public string[] GetText()
      {
         return ((API2.IMeterGraph)this.Instance).GetText();
      }

      /// <summary>
      /// A string representation of the current value of each trace at its crosshair point, converted
      /// to the specified unit.
      /// </summary>
      public string[] GetText(String Unit)
      {
         return ((API2.IMeterGraph)this.Instance).GetText(Unit);
      }

      /// <summary>
      /// Exports the data contained in the graph to the specified filename. If the filename contains
      /// an extension corresponding to a supported file type, such as .csv, that output format will
      /// be used. Otherwise, .apwz format is used and if necessary ".apwz" is appended to the filename.
      /// </summary>
      /// <param name="fileName">The filename to control</param>
      /// <param name="unit">The unit to convert the data to.</param>
      public void ExportData(String fileName, String unit)
      {
         ((API2.IMeterGraph)this.Instance).ExportData(fileName, unit);
      }

      /// <summary>
      /// Exports the data contained in the graph to the specified filename. If the filename contains
      /// an extension corresponding to a supported file type, such as .csv, that output format will
      /// be used. Otherwise, .apwz format is used and if necessary ".apwz" is appended to the filename.
      /// </summary>
      /// <param name="fileName">The filename to control</param>
      /// <param name="unit">The unit to convert the data to.</param>
      /// <param name="selectedChannels">A Boolean array specifying which channels' data should be exported. If null, all channels' data is exported.</param>
      public void ExportData(String fileName, String unit, bool[] selectedChannels)
      {
         ((API2.IMeterGraph)this.Instance).ExportData(fileName, unit, selectedChannels);
      }

      /// <summary>
      /// Exports the data contained in the graph to the specified filename. If the filename contains
      /// an extension corresponding to a supported file type, such as .csv, that output format will
      /// be used. Otherwise, .apwz format is used and if necessary ".apwz" is appended to the filename.
      /// </summary>
      /// <param name="fileName">The filename to control</param>
      /// <param name="unit">The unit to convert the data to.</param>
      /// <param name="selectedChannels">A Boolean array specifying which channels' data should be exported. If null, all channels' data is exported.</param>
      /// <param name="append">Specifies if the data should be appended to the file (true) or should overwrite (false). This setting is ignored for all formats except .csv.</param>
      public void ExportData(String fileName, String unit, bool[] selectedChannels, bool append)
      {
         ((API2.IMeterGraph)this.Instance).ExportData(fileName, unit, selectedChannels, append);
      }

      /// <summary>
      /// Gets the trace name
      /// </summary>
      public System.String GetTraceName(int traceIndex)
      {
         return ((API2.IMeterGraph)this.Instance).GetTraceName(traceIndex);
      }

      /// <summary>
      /// Sets the trace name
      /// </summary>
      public void SetTraceName(int traceIndex, System.String name)
      {
         ((API2.IMeterGraph)this.Instance).SetTraceName(traceIndex, name);
      }

      /// <summary>
      /// Gets the color of a trace.
      /// </summary>
      public System.Drawing.Color GetTraceColor(int traceIndex)
      {
         return ((API2.IMeterGraph)this.Instance).GetTraceColor(traceIndex);
      }

      /// <summary>
      /// Sets the color of a trace.
      /// </summary>
      public void SetTraceColor(int traceIndex, System.Drawing.Color color)
      {
         ((API2.IMeterGraph)this.Instance).SetTraceColor(traceIndex, color);
      }

      /// <summary>
      /// Resets the trace color and symbol type to its default.
      /// </summary>
      public void ResetTraceStyle(int traceIndex)
      {
         ((API2.IMeterGraph)this.Instance).ResetTraceStyle(traceIndex);
      }

      /// <summary>
      /// Method to select the data range based on the specification in the [Fit] settings.
      /// </summary>
      public void FitDataToView()
      {
         ((API2.IMeterGraph)this.Instance).FitDataToView();
      }

      /// <summary>
      /// Gets a value indicating whether this window is visible.
      /// </summary>
      public bool IsVisible
      {
         get
         {
            return ((API2.IGraph)this.Instance).IsVisible;
         }
      }

      /// <summary>
      /// Gets the title settings of the Result.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public GraphTitle Title
      {
         get
         {
            return new GraphTitle(((API2.IGraph)this.Instance).Title);
         }
      }

      /// <summary>
      /// Gets the Result that this Graph is based on.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public DynamicResultGraph Result
      {
         get
         {
            return new DynamicResultGraph(((API2.IGraph)this.Instance).Result);
         }
      }

      /// <summary>
      /// Gets the input by which the Result was measured.
      /// </summary>
      public TelviRixInputSelection Input
      {
         get
         {
            return ((API2.IGraph)this.Instance).Input;
         }
      }

      /// <summary>
      /// Gets an array of types for derived results that can be derived from this result.
      /// </summary>
      public MeasurementResultType[] DerivedResultTypes
      {
         get
         {
            return ((API2.IGraph)this.Instance).DerivedResultTypes;
         }
      }

      /// <summary>
      /// Gets an array of derived result type names that can be derived from this result.
      /// </summary>
      public System.String[] DerivedResultTypeNames
      {
         get
         {
            return ((API2.IGraph)this.Instance).DerivedResultTypeNames;
         }
      }

      /// <summary>
      /// Gets the time stamp.
      /// </summary>
      public DateTime TimeStamp
      {
         get
         {
            return ((API2.IGraph)this.Instance).TimeStamp;
         }
      }

      /// <summary>
      /// Gets the message.
      /// </summary>
      public System.String Message
      {
         get
         {
            return ((API2.IGraph)this.Instance).Message;
         }
      }

      /// <summary>
      /// Brings the Graph window to the front and makes it visible.
      /// </summary>
      public void Show()
      {
         ((API2.IGraph)this.Instance).Show();
      }

      /// <summary>
      /// Saves the content of the graph in the selected file type to the specified filename.
      /// </summary>
      /// <param name="filename">The filename to save the graph to.</param>
      /// <param name="type">The image file type.</param>
      public void Save(String filename, GraphImageType type)
      {
         ((API2.IGraph)this.Instance).Save(filename, type);
      }

      /// <summary>
      /// Saves the content of the graph in the selected file type to the specified filename.
      /// </summary>
      /// <param name="filename">The filename to save the graph to.</param>
      /// <param name="type">The image file type.</param>
      /// <param name="width">The width of the output file, in pixels</param>
      /// <param name="height">The height of the output file, in pixels</param>
      public void Save(String filename, GraphImageType type, int width, int height)
      {
         ((API2.IGraph)this.Instance).Save(filename, type, width, height);
      }

      /// <summary>
      /// Saves the graph content to a graphic or text file.
      /// </summary>
      /// <param name="fileName">path of the file to generate.</param>
      /// <param name="format">The fromat of the output (APZ is recommended)</param>
      public void SaveReport(String fileName, ReportExportFormat format)
      {
         ((API2.IGraph)this.Instance).SaveReport(fileName, format);
      }

      /// <summary>
      /// Copies a picture of the graph to the windows clipboard.
      /// </summary>
      public void CopyToClipboard()
      {
         ((API2.IGraph)this.Instance).CopyToClipboard();
      }

      /// <summary>
      /// Derives a new Graph from the result specified.
      /// </summary>
      /// <param name="derivedResultType">The type of result to create.</param>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public Graph AddDerivedResult(MeasurementResultType derivedResultType)
      {
         return new Graph(((API2.IGraph)this.Instance).AddDerivedResult(derivedResultType));
      }

      /// <summary>
      /// Derives a new Graph from the result specified.
      /// </summary>
      /// <param name="derivedResultTypeName">The type of derived result to create.</param>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      public Graph AddDerivedResult(System.String derivedResultTypeName)
      {
         return new Graph(((API2.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
      }

      /// <summary>
      /// Method to resets the zoom and pan settings to their original size. This changes the [Fit] setting.
      /// </summary>
      public void SetZoomPanToOriginal()
      {
         ((API2.IGraph)this.Instance).SetZoomPanToOriginal();
      }

      /// <summary>
      /// Name of the Result
      /// </summary>
      public string Name
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).Name;
         }
         set
         {
            ((API2.ISequenceResultGraph)this.Instance).Name = value;
         }
      }

      /// <summary>
      /// True if and only if the result contains a valid measurement result.
      /// </summary>
      public bool IsValid
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).IsValid;
         }
      }

      /// <summary>
      /// The view setting of this result.
      /// </summary>
      public MeasurementResultType ViewType
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).ViewType;
         }
      }

      /// <summary>
      /// True if and only if results should be shown in View mode.
      /// </summary>
      public bool Checked
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).Checked;
         }
         set
         {
            ((API2.ISequenceResultGraph)this.Instance).Checked = value;
         }
      }

      /// <summary>
      /// True if and only if this result is a source result (created by the sequence step)
      /// and false if it is an derived result (created from one of the source results).
      /// </summary>
      public bool IsSource
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).IsSource;
         }
      }

      /// <summary>
      /// True if and only if this result is derived from a source result. See DerivedResult
      /// for the Source property and AddDerivedResult method.
      /// </summary>
      public bool IsDerived
      {
         get
         {
            return ((API2.ISequenceResultGraph)this.Instance).IsDerived;
         }
      }

      /// <summary>
      /// True if and only if this dockable window is visible and docked.
      /// </summary>
      public bool IsDocked
      {
         get
         {
            return ((API2.IDockableWindowBase)this.Instance).IsDocked;
         }
      }

      /// <summary>
      /// Docks the dockable window.
      /// </summary>
      public void Dock()
      {
         ((API2.IDockableWindowBase)this.Instance).Dock();
      }

      /// <summary>
      /// Undocks the dockable window.
      /// </summary>
      public void Undock()
      {
         ((API2.IDockableWindowBase)this.Instance).Undock();
      }

      /// <summary>
      /// The source result for this derived result.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="object")]
      public Graph Source
      {
         get
         {
            return new Graph(((API2.IDerivedResult)this.Instance).Source);
         }
      }

      /// <summary>
      /// Data selection for derived meter from level and distortion
      /// </summary>
      public LevelAndDistortionDataSelection DataSelection
      {
         get
         {
            return ((API2.IDerivedMeterFromLevelAndDistortionSettings)this.Instance).DataSelection;
         }
      }

      /// <summary>
      /// Channel selection for derived meter from level and distortion
      /// </summary>
      public SignalPathSetupOutputChannelIndex Channel
      {
         get
         {
            return ((API2.IDerivedMeterFromLevelAndDistortionSettings)this.Instance).Channel;
         }
      }

      /// <summary>
      /// Distortion selection harmonic index for derived meter from level and distortion
      /// </summary>
      public DistortionHarmonicIndex HarmonicIndex
      {
         get
         {
            return ((API2.IDerivedMeterFromLevelAndDistortionSettings)this.Instance).HarmonicIndex;
         }
      }

      /// <summary>
      /// Select all channels for derived meter from level and distortion, one trace
      /// </summary>
      public void SelectAllChannelsOneTrace(DistortionHarmonicIndex harmonicIndex)
      {
         ((API2.IDerivedMeterFromLevelAndDistortionSettings)this.Instance).SelectAllChannelsOneTrace(harmonicIndex);
      }

      /// <summary>
      /// Select all traces for derived meter from level and distortion, one channel
      /// </summary>
      public void SelectAllTracesOneChannel(InputChannelIndex channelIndex)
      {
         ((API2.IDerivedMeterFromLevelAndDistortionSettings)this.Instance).SelectAllTracesOneChannel(channelIndex);
      }
   }
}
