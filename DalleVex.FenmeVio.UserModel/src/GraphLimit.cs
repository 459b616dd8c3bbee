using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using ResourceService = DalleVex.Core.ResourceService;
using DalleVex.FenmeVio.UserModel.Properties;


namespace DalleVex.FenmeVio.UserModel
{
	#region GraphLimit, FENMEVIO (U11.0B.1)  06-30-2011
	/// <summary>
	/// Represents a limit on graph.  Use to get access to the limit settings/properties as well as 
	/// to pass/fail criteria and set/get the limit curves for the limit.
	/// </summary>
	public class GraphLimit : MarshalByRefObject, IGraphLimit, IGraphLimitData, IDisposable 
  {
    private bool disposed = false;
    public DataResultConfigKind ResultKind { get; private set; }
		private GraphLimitsKind _limitKind;
    private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
    private IIntKind_ReadOnly _channelCount;

    /// <summary>
    /// Gets the setting that enables the limit.
    /// </summary>
    public BoolSetting EnabledSetting { get; private set; }

    /// <summary>
    /// Gets the setting for geometric line crossing.
    /// </summary>
    public BoolSetting GeometricCrossing { get; private set; }

    /// <summary>
    /// Gets the setting for showing limit labels.
    /// </summary>
    public BoolSetting ShowLabels { get; private set; }

		/// <summary>
		/// Constructs limit based on a results kind and results kind limit.
		/// </summary>
		/// <param name="resultKind">The configuration class models for the measurement results</param>
		/// <param name="limitKind">The configuration class associated with the limit.</param>
		internal GraphLimit(DataResultConfigKind resultKind, AppendedGraphResult parent, GraphLimitsKind limitKind)
		{
      Result = parent;
      ResultKind = resultKind;      
			_limitKind = limitKind;
      // Result must already be assigned, because the unit references come from it.
      _unitRefs = Result.UnitReferences;
      _channelCount = _limitKind.ChannelCount;
			this.EnabledSetting = new BoolSetting(_limitKind.EnableLimit);
      // This subscription is removed in Dispose.
      Result.TrackFirstLimitChannelChanged += TrackFirstLimitChannelChanged;
      GeometricCrossing = new BoolSetting(_limitKind.GeometricLineCross);
      ShowLabels = new BoolSetting(_limitKind.ShowLabels);
    }

		/// <summary>
		/// The internal event of limit crosspoints changed.
		/// </summary>
		internal event EventHandler CrosspointsChanged
		{
			// Handlers are stored on the kind's Crosspoints value, not on this object.
			add { _limitKind.Crosspoints.ValueChanged += value; }
			remove { _limitKind.Crosspoints.ValueChanged -= value; }
		}

    public event EventHandler TrackFirstChannelChanged;

    void TrackFirstLimitChannelChanged(object sender, EventArgs e)
    {
      // The event is re-raised with this limit as the sender.
      if(TrackFirstChannelChanged != null)
        TrackFirstChannelChanged(this, EventArgs.Empty);
    }

    public event EventHandler LimitChanged
    {
      add
      {
        // Handlers are stored on the result kind, not on this object.
        ResultKind.LimitDataChanged += value;
      }
      remove
      {
        ResultKind.LimitDataChanged -= value;
      }
    }

    public AppendedGraphResult Result { get; private set; }
    /// <summary>
    /// This is called for the string listed in the UI for this limit.
    /// Used internally for indicating CustomResults.MEA limits in the UI.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The left or right label is added only when the result has a secondary axis or is itself
      // the secondary one.
      if(ResultKind.IsSecondary || ResultKind.HasSecondary)
        return string.Format(UserModelResources.DrawLimitFormat, ResultKind.IsSecondary ? UserModelResources.RightLabel : UserModelResources.LeftLabel, _limitKind.DisplayName);

      return _limitKind.DisplayName;
    }

		/// <summary>
		/// Indicates if the limit has any data (curve values.)
		/// </summary>
		public bool HasData
		{
			get { return Data != null && Data.Length > 0; }
		}

		/// <summary>
		/// Get's the curve/data objects for the limit.
		/// </summary>
		public OmDataChannelCollection Data
		{
			get
			{
			  if(_limitKind != null && _limitKind.Data != null)
          return _limitKind.Data.Value;
			  return null;
			}
		}

		/// <summary>
		/// Gets the result data (list of channel collections, one for each  dataset).
		/// </summary>
		public OmDataChannelCollectionList ResultData
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
        {
          // The result is null when the result kind holds no data.
          if (ResultKind.Data != null && ResultKind.Data.Value != null)
          {
            return ResultKind.Data.Value.AsAppendedXY();
          }
          return null;
        } );
			}
		}

		/// <summary>
		/// Clears data on the limit (removes all limit curves.)
		/// </summary>
		public void Clear()
		{
			InvokeServices.DoInvoke(() => SetData(null));
		}


    /// <summary>
    /// Removes the channel of data from the Limit
    /// </summary>
    /// <param name="channel">The channel.</param>
    public void RemoveChannel(InputChannelIndex channel)
    {
      RemoveChannel((int)channel);
    }

    /// <summary>
    /// Removes the channel of data from the Limit
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <exception cref="DalleVex.API.APException">Error.LimitTrackFirstChannel</exception>
    public void RemoveChannel(int channel)
    {
      InvokeServices.DoInvoke(() =>
      {
        // Removing a single channel is refused while channels track the first one.
        if (ResultKind.TrackFirstLimitChannel.Value)
          throw new APException(ResourceService.GetString(Error.LimitTrackFirstChannel), Error.LimitTrackFirstChannel);

        RemoveLimitChannelData(channel);
      } );
    }

    /// <summary>
    /// Removes any channel data on the specified channel of the limit.
    /// </summary>
    /// <param name="channel"></param>
    protected virtual void RemoveLimitChannelData(int channel)
    {
      OmDataChannelCollection existing = Data;
      if (channel >= 0 && existing != null && channel < existing.Length)
      {
        // The slot at that index is replaced with an empty array instead of being removed. Every
        // other index keeps its position and the collection keeps its length. If there is no data
        // or the index is out of range, nothing changes.
        List<OmDataArray> trcs = new List<OmDataArray>();
        for (int i = 0; i < existing.Length; i++)
        {
          if (i == channel)
            trcs.Add(new OmDataArray());
          else
            trcs.Add(existing[i]);
        }
        SetData( new OmDataChannelCollection(null, existing.TraceCount, trcs.ToArray(),
                                                    existing.XUnit, existing.YUnit, DataType.Limit, 
                                                    DateTime.Now, double.NaN, false));
      }
    } 


		/// <summary>
		/// Imports the data curve from the specified file into the limit curve.
		/// </summary>
		/// <param name="fileName">The file name.</param>
		public void ImportData(string fileName)
		{
			InvokeServices.DoInvoke(() => InternalImportData(fileName));
		}

    private BlobHandle GetLimitOffsetCurveHandle(string limitCurveName)
    {
      // This returns null for a null or empty name, for the localized "none" entry compared
      // without case, and when no compatible curve has a matching name.
      if(!string.IsNullOrEmpty(limitCurveName) && string.Compare(limitCurveName, ResourceService.ToResourceString(ResourceString.LimitCurveNone), StringComparison.InvariantCultureIgnoreCase) != 0)
      {
        foreach(BlobHandle bh in GetCompatibleLimitOffsetCurveBlobHandles(ResultKind))
        {
          if(bh.MatchesName(limitCurveName))
          {
            return bh;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Imports the data curve from the specified file into the limit curve.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="limitCurveName">Name of the limit offset curve.</param>
    /// <param name="invertOffset">if set to <c>true</c> [invert offset].</param>
    /// <param name="invertData">The invert data.</param>
    public void ImportData(string fileName, string limitCurveName, bool invertOffset, bool invertData)
    {
      InvokeServices.DoInvoke(() =>
      {
        BlobHandle curveHandle = GetLimitOffsetCurveHandle(limitCurveName);

        ImportData(fileName, curveHandle, invertOffset, invertData);
      } );
    }

		/// <summary>
		/// Creates new offset curve given the specified name, x/y axis units,
		/// and x and y values. Array lengths must be the same.
		/// </summary>
		/// <param name="curveName">Name of the curve.</param>
		/// <param name="xUnit">The x unit.</param>
		/// <param name="xValues">The x values.</param>
		/// <param name="yUnit">The y unit.</param>
		/// <param name="yValues">The y values.</param>
		/// <param name="replaceIfExists">if set to <c>true</c> [replace if exists].</param>
		/// <returns></returns>
		/// <exception cref="DalleVex.API.APException"></exception>
		public string CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists)
		{
      return InvokeServices.DoInvoke(() => CreateLimitOffsetCurve(ResultKind, curveName, xUnit, xValues, yUnit, yValues, replaceIfExists, _unitRefs.Value));
		}

		/// <summary>
		/// Creates new offset curve given the specified name, x/y axis units,
		/// and x and y values. Array lengths must be the same.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="curveName">Name of the curve.</param>
		/// <param name="xUnit">The x unit.</param>
		/// <param name="xValues">The x values.</param>
		/// <param name="yUnit">The y unit.</param>
		/// <param name="yValues">The y values.</param>
		/// <param name="replaceIfExists">if set to <c>true</c> [replace if exists].</param>
		/// <param name="unitRefs">The unit refs.</param>
		/// <returns></returns>
		/// <exception cref="DalleVex.API.APException"></exception>
		internal static string CreateLimitOffsetCurve(DataResultConfigKind result, string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists, IReferencedValues unitRefs)
		{
			Unit xUnitValue = UnitServices.GetUnitFromStringExact(xUnit, result.Graph.XAxis.DisplayUnit.Value, true);
			Unit yUnitValue = UnitServices.GetUnitFromStringExact(yUnit, Unit.dB, true);
			// Each array needs at least two points, and the two lengths must be equal. The unit
			// strings are resolved before this check, against the graph's X display unit and
			// against dB.
			if (xValues == null || xValues.Length < 2 || yValues == null || yValues.Length < 2 || xValues.Length != yValues.Length)
				throw new APException(ResourceService.GetString(Om.Error.EqSettingsInvalidSizes), Om.Error.EqSettingsInvalidSizes);

      // These checks run outside the try, so their exceptions reach the caller without being
      // wrapped as EqSettingsFileInvalid.
      SignalPathSetupContext.CheckEqXValues(xValues, unitRefs, xUnitValue);
      SignalPathSetupContext.CheckEqYValues(yValues, unitRefs);
      
			// The curve is written to a temp CSV named after the curve so the blob store can add
			// it from a file. For example, "Mic" becomes "Mic.csv", while "Mic.CSV" is kept
			// unchanged.
			string tempName = Path.Combine(Path.GetTempPath(), curveName);
			if (string.Compare(Path.GetExtension(tempName), ".csv", StringComparison.InvariantCultureIgnoreCase) != 0)
				tempName += ".csv";
			try
			{
				GenEqSettings.DoExport(tempName, ResourceService.GetString(ResourceString.EqSettingsCommentUndefinedCurve), null,
					new OmDataArray(xValues, yValues), xUnitValue, yUnitValue, unitRefs);
				return BlobStore.Instance.AddBlobFromFile(tempName, BlobType.EqSettings, false, null).Name;
			}
			catch (BlobHandleExistsException bhee)
			{
				if (replaceIfExists)
				{
          // Every blob that matches by content or by name is replaced from the temp file. The
          // returned name is the temp file's name, such as "Mic.csv".
          OmManager.Instance.ReplaceBlobs(bhee.BlobHandleMatchesByContent.Concat(bhee.BlobHandleMatchesByName), tempName, false);
					return Path.GetFileName(tempName);
				}
				throw new APException(ResourceService.GetString(Error.LimitCurveAlreadyExists), Error.LimitCurveAlreadyExists);
			}
			catch( Exception ex )
			{ 
				throw new APException(ResourceService.GetString( Error.EqSettingsFileInvalid ), Error.EqSettingsFileInvalid, ex );
			}
			finally
			{
        // The temp file is deleted whether adding succeeded or failed.
        if (File.Exists(tempName))
          File.Delete(tempName);
			}
		}

    /// <summary>
    /// Gets the limit offset curves.
    /// </summary>
    /// <value>The limit offset curves.</value>
    /// <exception cref="DalleVex.API.APException">LimitCurveNone,TestSetupNone</exception>
    public string[] LimitOffsetCurves
    {
      get
      {
        return InvokeServices.DoInvoke(() => GetCompatibleLimitOffsetCurves(ResultKind));
      }
    }

    /// <summary>
    /// Loads and/or replaces the specified limit offset curve.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="replaceIfExists">if set to <c>true</c> [replace if exists].</param>
    /// <exception cref="DalleVex.API.APException">ImportErrorCantOpen</exception>
    public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists)
    {
      InvokeServices.DoInvoke(() => LoadLimitOffsetCurve(ResultKind, fileName, replaceIfExists, _unitRefs.Value));
    }

    /// <summary>
    /// Loads and/or replaces the specified limit offset curve.
    /// </summary>
    /// <param name="result">The result.</param>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="replaceIfExists">if set to <c>true</c> [replace if exists].</param>
    /// <exception cref="DalleVex.API.APException">ImportErrorCantOpen</exception>
    internal static void LoadLimitOffsetCurve(ResultKindBase result, string fileName, bool replaceIfExists, IReferencedValues unitRefs)
    {
      try
      {
        // Without a result, the X values are parsed as Hz.
        Unit xUnit = Unit.Hz;
        if (result != null)
          xUnit = result.Graph.XAxis.DisplayUnit.Value;

        // The file is parsed before anything is stored, so an unreadable offset file fails here
        // and is reported as EqSettingsFileInvalid.
        LimitCurve.ParseOffsetFile(fileName, xUnit, unitRefs, false);

        string ext = Path.GetExtension(fileName);
        // The curve is stored as EqSettings whatever the source format was.
        BlobType type = BlobType.EqSettings;
        // This matches ".xls", ".xlsx" and any other extension starting with ".XLS", in any case.
        // From here on, fileName names the converted CSV, and a replace below uses that CSV as
        // well.
        if (ext.ToUpper().StartsWith(".XLS"))
        {
          fileName = OmManager.ConvertExcelToCsv(fileName);
        }
        
        BlobStore.Instance.AddBlobFromFile(fileName, type, false, null);
      }
      catch (BlobHandleExistsException bhee)
      {
        if (replaceIfExists)
        {
          OmManager.Instance.ReplaceBlobs(bhee.BlobHandleMatchesByContent.Concat(bhee.BlobHandleMatchesByName), fileName, false);
        }
        else
        {
          throw new APException(ResourceService.GetString(Error.LimitCurveAlreadyExists), Error.LimitCurveAlreadyExists);
        }
      }
      catch (Exception ex)
      {
        throw new APException(ResourceService.GetString(Error.EqSettingsFileInvalid), Error.EqSettingsFileInvalid, ex);
      }
    }

    /// <summary>
    /// Applies the limit curve to the limit, also applying the given offset and data limits.
    /// </summary>
    /// <param name="fileName">The original data file name (not the tempName that may be a copy from database blobs).</param>
    /// <param name="curveHandle">The offset file name.</param>
    /// <param name="invertOffset">if set to <c>true</c> [invert offset].</param>
    /// <param name="invertData">if set to <c>true</c> [invert data].</param>
    internal void ImportData(string fileName, BlobHandle curveHandle, bool invertOffset, bool invertData)
    {
      // The file is read without progress reporting. An empty or invalid file throws here, before
      // any curve is applied.
      OmDataChannelCollection dataCollection = GetDataChannelCollectionFromFile(fileName, null);
      // The selection covers the larger of the limit's and the file's channel counts, so every
      // channel in either one gets the curve applied.
      bool[] selectedChannels = Enumerable.Repeat(true, Math.Max(ChannelCount, dataCollection.ChannelCount)).ToArray();

      OmDataChannelCollection newDataCollection = LimitCurve.ApplyCurve(dataCollection, curveHandle, invertData, invertOffset, selectedChannels,
        ResultKind.Graph.XAxis.DisplayUnit.Value,
        ResultKind.Graph.DataAxis.DisplayUnit.Value, _unitRefs.Value,
        ResultKind.Graph.XAxis.IsLog.Value,
        ResultKind.Graph.DataAxis.IsLog.Value);

      SetData(newDataCollection);
    }

    /// <summary>
    /// Imports but does not apply offsets.
    /// </summary>
    /// <param name="fileName"></param>
    internal void InternalImportData(string fileName)
		{
			// Because this check runs first, a name that matches only a stored blob and not a file
			// on disk is rejected here with ImportErrorCantOpen.
			if ( !File.Exists(fileName) )
				throw new APException(ResourceService.GetString(Error.ImportErrorCantOpen), Error.ImportErrorCantOpen);

			// An IOException raised outside the action maps to ImportErrorCantOpen. A
			// CancelException, whether thrown directly or rethrown below, ends the import without
			// an error.
			try
			{
			  using (BlockingAction ba = BlockingActionFactory.CreateBlockingAction(reportProgress => DoImport(fileName, reportProgress), true))
			  {
			    ba.Start();
			    if (ba.Exception != null)
			    {
			      Exception ex = ba.Exception;
			      // A TargetInvocationException is unwrapped so that the inner error decides the
			      // outcome.
			      if (ex is TargetInvocationException)
			        ex = ex.InnerException;

			      // APException and CancelException are rethrown as they are. Anything else,
			      // including an IOException from the import itself, becomes LimitImportFailed.
			      if (ex is APException || ex is CancelException)
			        throw ex;

			      throw new APException(ResourceService.GetString(Error.LimitImportFailed), Error.LimitImportFailed, ex);
			    }
			  }
			}
			catch( IOException )
			{
				throw new APException(ResourceService.GetString(Error.ImportErrorCantOpen), Error.ImportErrorCantOpen);
			}
			catch( CancelException )
			{
			}
		}

		/// <summary>
		/// Does the actual import.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
    /// <param name="progress"></param>
    /// <exception cref="DalleVex.Om.Common.CancelException"></exception>
		/// <exception cref="NullReferenceException"></exception>
		internal void DoImport(string fileName, MeasurementProgressEventHandler progress)
    {
      SetData(GetDataChannelCollectionFromFile(fileName, progress));
    }

    /// <summary>
    /// Gets the limit offset curve names suitable for the provided results kind.
    /// </summary>
    /// <param name="result"></param>
    /// <returns>Name of the XML file (not the full path), which is a cached copy of the OM blob data.</returns>
    public static string[] GetCompatibleLimitOffsetCurves(DataResultConfigKind result)
    {
      return GetCompatibleLimitOffsetCurveBlobHandles(result).Select(bh => bh.Name).ToArray();
    }

    internal static BlobHandle[] GetCompatibleLimitOffsetCurveBlobHandles(DataResultConfigKind result)
    {
      // A null result leaves the unit Unknown, which accepts every stored curve without checking
      // its axis.
      Unit xUnit = result != null ? result.Graph.XAxis.DisplayUnit.Value : Unit.Unknown;

      List<BlobHandle> bhs = new List<BlobHandle>();
      // Both blob types are scanned, EqSettings first, and the returned array keeps that order.
      foreach (BlobType type in new[] { BlobType.EqSettings, BlobType.CurveFile })
      {
        string tempDir = Path.GetTempPath();

        foreach (BlobHandle bh in BlobStore.Instance.GetBlobsOfType(type))
        {
          string tempName = Path.Combine(tempDir, bh.Name);
          try
          {
            // Each blob is written to a temp file so its axis settings can be checked. The copy is
            // deleted even when the check throws.
            BlobStore.Instance.SaveBlobToFile(bh, tempName, null);
            if ((xUnit == Unit.Unknown) || IoEqSettings.CheckEqAxisSettings(tempName, xUnit))
            {
              bhs.Add(bh);
            }
          }
          finally
          {
            if (File.Exists(tempName))
              File.Delete(tempName);
          }
        }
      }

      return bhs.ToArray();
    }

    /// <summary>
    /// Reads the limit data from the specified file or stored limit curve.
    /// </summary>
    /// <param name="fileName"></param>
    public OmDataChannelCollection GetDataChannelCollectionFromFile(string fileName, MeasurementProgressEventHandler progress)
    {
      // This stays empty unless a blob copy was written, so the finally block only ever deletes
      // such a copy.
      string tempName = string.Empty;
      try
      {
        // get filename out of OM blob database
        string limitFile = fileName;
        // A name that matches a stored EqSettings or CurveFile blob is imported from a temp copy
        // of that blob, and the first match wins. Otherwise fileName is read as a path.
        foreach (BlobHandle bh in BlobStore.Instance.GetBlobsOfType(BlobType.EqSettings, BlobType.CurveFile))
        {
          if (bh.MatchesName(fileName))
          {
            limitFile = tempName = Path.Combine(Path.GetTempPath(), bh.Name);
            BlobStore.Instance.SaveBlobToFile(bh, tempName, null);
            break;
          }
        }

        ImportDataResult results = DataImport.ImportLimits(limitFile, ResultKind.Name.Value, progress);
        OmDataArray[] data = results.Data.ToArray();

        Unit xUnit = UnitServices.GetUnitFromStringExact(results.XUnit, XUnit, true);
    	  Unit yUnit;
        // For a dB display unit, a file unit that isn't accepted for YUnit but is still recognized
        // against dB is taken as YUnit, with the values left as they are. A file unit recognized
        // by neither lookup fails with EquipmentInvalidUnit.
        if (UnitServices.IsDb(YUnit))
        {
          yUnit = UnitServices.GetUnitFromStringExact(results.YUnit, YUnit, false);
          if (yUnit == Unit.Unknown)
          {
            if (UnitServices.GetUnitFromStringExact(results.YUnit, Unit.dB, false) != Unit.Unknown)
            {
              yUnit = YUnit;
            }
            else
              throw new APException(ResourceService.GetString(Error.EquipmentInvalidUnit), Error.EquipmentInvalidUnit);
          }
        }
        else
        {
          yUnit = UnitServices.GetUnitFromStringExact(results.YUnit, YUnit, true);
        }

        // At least one trace must hold points, or the import fails with LimitNoData.
        bool anyTraces = false;
        for (int i = 0; i < data.Length; i++)
          if (data[i].Length > 0)
          {
            anyTraces = true;
            break;
          }


        if (!anyTraces)
          throw new APException(ResourceService.GetString(Error.LimitNoData), Error.LimitNoData);

        // While tracking the first channel, trace 0 is what the other channels follow, so it must
        // hold data.
        if (ResultKind.TrackFirstLimitChannel.Value && data[0].Length == 0)
          throw new APException(ResourceService.GetString(Error.LimitTrackFirstNoData), Error.LimitTrackFirstNoData);

        bool sortPromptRaised = false;
        for (int i = 0; i < data.Length; i++)
        {
          if (!data[i].AreXValuesSorted)
          {
            // The prompt is raised at most once per import. If it is cancelled, the loop stops:
            // the current trace and later ones stay unsorted, while traces already sorted stay
            // sorted. Without a subscriber, every trace is sorted silently.
            if (!sortPromptRaised && OnImportDataOutOfOrder != null)
            {
              sortPromptRaised = true;
              var eventArgs = new CancelEventArgs();
              OnImportDataOutOfOrder(this, eventArgs);
              if (eventArgs.Cancel)
              {
                break;
              }
            }
            data[i] = OmDataArray.SortAscending(data[i]);
          }
        }

        // The collection is built in the file's units and then converted to the graph's display
        // units before it is returned.
        return new OmDataChannelCollection(null, ResultKind.NumTracesPerChannel, data, xUnit, yUnit,
          DataType.Limit, DateTime.Now, double.NaN, false).GetConvertedCollection(ResultKind.Graph.XAxis.DisplayUnit.Value, ResultKind.Graph.DataAxis.DisplayUnit.Value, _unitRefs.Value);
      }
      finally
      {
        if(File.Exists(tempName))
          File.Delete(tempName);
      }
    }

    public event CancelEventHandler OnImportDataOutOfOrder;

		/// <summary>
		/// Exports the data.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <exception cref="DalleVex.API.APException">ExportUncertain,LimitNoData</exception>
		public void ExportData(string fileName)
		{
			InvokeServices.DoInvoke(() =>
			{
				try
				{
			    // Data and units are read here on the invoking thread, and the action uses these
			    // locals.
			    var data = Data;
			    Unit xAxisUnit = XUnit;
			    Unit yAxisUnit = YUnit;
					// For a measurement "Level" and a result "RMS", this gives "Level.RMS" in the
					// file comment.
					string reportName = $"{Result.Measurement.Name}.{ResultKind.Name.Value}";
					string comment = string.Format(UserModelResources.ExportLimitComment, _limitKind.DisplayName, reportName);
					// An empty limit is refused with LimitNoData instead of writing a file.
					if (data != null && data.Length > 0)
					{
            using (BlockingAction ba = BlockingActionFactory.CreateBlockingAction(reportProgress => DataExportHelper.ExportData(comment, string.Empty, data, xAxisUnit, yAxisUnit, fileName, _unitRefs.Value, reportProgress, ChannelNames), true) )
            {
			        ba.Start();
              if (ba.Exception != null)
              {
                Exception ex = ba.Exception;
                if (ex is TargetInvocationException)
                  ex = ex.InnerException;

                // Only an APException keeps its type. Other export errors become ExportUncertain.
                if (ex is APException)
                  throw ex;

                throw new APException(ResourceService.GetString(Error.ExportUncertain), Error.ExportUncertain, ex);
              }
			      }
					}
					else
					{
						throw new APException(ResourceService.GetString(Error.LimitNoData), Error.LimitNoData);
					}
				}
				catch( IOException )
				{
					throw new APException(ResourceService.GetString(Error.ExportUncertain), Error.ExportUncertain);
				}
			} );

		}

    protected string[] ChannelNames
    {
      get 
      { 
        // One name is created per result channel, numbered from 1. Three channels give the
        // ExportChannel text formatted with 1, 2 and 3.
        var ret = new List<string>(ResultKind.ChannelCount.Value);
        for (int i = 0; i < ResultKind.ChannelCount.Value; ++i)
          ret.Add(ResourceService.GetString(ResourceString.ExportChannel, i+1));
        return ret.ToArray();
      }
    }  

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="GraphLimit"/> is enabled.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    public bool Enabled
    {
      get
      {
        return EnabledSetting.Value;
      }
      set
      {
        EnabledSetting.Value = value;
      }
    }

		/// <summary>
		/// Copies the visible data from the specified data series into the limit.
		/// </summary>
		/// <param name="dataPoints">The data points.</param>
		/// <param name="pointCount">The point count.</param>
    public void CopyFromGraphData(NumberOfGraphPoints dataPoints, int pointCount)
		{
			InvokeServices.DoInvoke(() =>
			{
        // The last data set is copied. With none, the limit is left unchanged.
        DataSet ds = ResultKind.DataSets.LastOrDefault();
        if (ds != null)
          CopyFromGraphData(ds.DataType.ToSourceDataType(), ds.DataIndex, dataPoints, pointCount);
			} );
		}

    /// <summary>
    /// Copies the visible data from the specified data series into the limit.
    /// </summary>
    /// <param name="dataType">The type of the data.</param>
    /// <param name="dataIndex">Index of the data.</param>
    /// <param name="dataPoints">The data points.</param>
    /// <param name="pointcount">The pointcount.</param>
    /// <exception cref="DalleVex.API.APException">DataNotAvailable</exception>
    public void CopyFromGraphData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointcount)
    {
      InvokeServices.DoInvoke(() =>
      {
        // A data set that can't be found gives DataNotAvailable.
        OmDataChannelCollection realData = ResultData.Lookup(dataType.ToDataType(), dataIndex);
        if (realData == null)
          throw new APException(ResourceService.GetString(Error.DataNotAvailable), Error.DataNotAvailable);

        CopyFromChannelCollection(realData, dataPoints, pointcount);
      } );
    }

	  /// <summary>
    /// ONLY FOR USE INSIDE THIS CLASS.
    /// Gets the data for the channel collection from the data source X, Y values.
	  /// </summary>
    /// <param name="realData"></param>
    /// <param name="dataPoints"></param>
    /// <param name="pointcount"></param>
    public void CopyFromChannelCollection(OmDataChannelCollection realData, NumberOfGraphPoints dataPoints, int pointcount)
	  {
      OmDataChannelCollection newData = GetDataChannelCollection(realData, dataPoints, pointcount);
      SetData(newData);
	  }

    /// <summary>
    /// Gets the data for the channel collection from the data source X, Y values.
    /// </summary>
    /// <param name="dataType">Type of the data.</param>
    /// <param name="dataIndex">Index of the data.</param>
    /// <param name="dataPoints">The data points.</param>
    /// <param name="pointCount">The point count.</param>
    /// <returns></returns>
    public OmDataChannelCollection GetDataChannelCollection(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointCount)
    {
      OmDataChannelCollection realData = ResultData.Lookup(dataType.ToDataType(), dataIndex);
      return GetDataChannelCollection(realData, dataPoints, pointCount);
    }

    /// <summary>
    /// Gets the data for the channel collection from the data source X, Y values.
    /// </summary>
    /// <param name="realData">See GetDataChannelCollection overload.</param>
    /// <param name="dataPoints">The data points.</param>
    /// <param name="pointcount">The pointcount.</param>
    /// <returns></returns>
    public OmDataChannelCollection GetDataChannelCollection(OmDataChannelCollection realData, NumberOfGraphPoints dataPoints, int pointcount)
    {
      OmDataChannelCollection ret = null;
      // ret is assigned inside the invoked delegate and returned after it.
      InvokeServices.DoInvoke(() =>
      {
        // This fails with LimitNoData when the data set's index is past the end of ResultData, or
        // when that entry is null, empty or has no points. A null realData skips both checks, and
        // the method then returns null.
        if (realData != null && (realData.DataSet.DataIndex >= ResultData.Count ||
          ResultData[realData.DataSet.DataIndex] == null ||
          ResultData[realData.DataSet.DataIndex].Length == 0 ||
          ResultData[realData.DataSet.DataIndex].MaxDataLength == 0))
          throw new APException(ResourceService.GetString(Error.LimitNoData), Error.LimitNoData);

        if (realData != null)
        {
          OmDataChannelCollection interpdata = Result.GetInterpolatedData(realData.DataSet, Result.GetDataGridSpec(dataPoints, pointcount));
          int channelCount = interpdata.ChannelCount;

          var it = Result.InterpolationMode;
          if (it == InterpolationType.FrequencyBlock)
            it = InterpolationType.Linear; //Block does not make sense for limit data

          OmDataArray[] vals = new OmDataArray[interpdata.Length];

          // When TrackFirstLimitChannel is set, iChannel stays 0, so every output channel receives
          // channel 0's interpolated traces. Otherwise it follows ch and each channel keeps its
          // own data.
          int iChannel = 0;
          for (int ch = 0; ch < channelCount; ch++)
          {
            if(!ResultKind.TrackFirstLimitChannel.Value)
              iChannel = ch;
            for (int iTrace = 0; iTrace < ResultKind.NumTracesPerChannel; iTrace++)
            {
              // The source index and the output index differ only while tracking the first
              // channel. With 2 traces per channel, ch 1 and iTrace 1 give outIndex 3, and index 1
              // when tracking or 3 when not.
              int index = (iChannel * ResultKind.NumTracesPerChannel) + iTrace;
              int outIndex = (ch * ResultKind.NumTracesPerChannel) + iTrace;

              //Telvirix523-821 as long as we don't have mixed X values on the same channel display, this OK
              if (index < interpdata.Length && outIndex < interpdata.Length)
              {
                double[] xVal = (double[])interpdata[index].XValues;
                double[] yVal = (double[])interpdata[index].YValues;

                List<KeyValuePair<double, double>> listXY = new List<KeyValuePair<double, double>>();

                for (int k = 0; k < xVal.Length; k++)
                {
                  // A point is left out when either its X or its Y is NaN, so a trace can end up
                  // shorter than the interpolated grid.
                  if (!double.IsNaN(xVal[k]) && !double.IsNaN(yVal[k]))
                  {
                    listXY.Add(new KeyValuePair<double, double>(xVal[k], yVal[k]));
                  }
                  //PERF: If limit interpolation is Linear, reduce points from step interpolation segments.
                  if (it == InterpolationType.Linear)
                  {
                    // In Linear mode, when neighbouring points share an X value, k is advanced so
                    // the second point of the pair is never read. For x = 100, 200, 200, 300 the
                    // second 200 is dropped. The NaN check above has already run for the first
                    // point of the pair.
                    if (k < xVal.Length - 1 && xVal[k] == xVal[k + 1])
                      ++k;
                  }
                }

                double[] xSet = new double[listXY.Count];
                double[] ySet = new double[listXY.Count];

                DataImport.SortByXVal(listXY, xSet, ySet);

                OmDataArray newDataArray = new OmDataArray(xSet, ySet);
                vals[outIndex] = newDataArray;
              }
            }
          }

          // With tracking on, every channel is a copy of slot 0. An empty slot 0 would therefore
          // leave the limit empty on all channels.
          if (ResultKind.TrackFirstLimitChannel.Value && vals[0].Length == 0)
            throw new APException(ResourceService.GetString(Error.LimitTrackFirstNoData), Error.LimitTrackFirstNoData);

          ret = new OmDataChannelCollection(null, interpdata.TraceCount, vals,
                          interpdata.XUnit, interpdata.YUnit, DataType.Limit, DateTime.Now, double.NaN, false);
        }
      });


      return ret;
    }

    /// <summary>
    /// Offsets all the values in the limit by the specified adjustment, which the number of data traces in the limit.
    /// </summary>
    /// <param name="adjustment">The adjustment.</param>
    public void OffsetValues(double adjustment)
    {
      InvokeServices.DoInvoke(() =>
      {
        if (Data != null)
          OffsetLimitData(new[] { adjustment });
      } );
    }

    /// <summary>
    /// Offsets all the values in the limit by the correct number of elements in the adjustment array.
    /// </summary>
    /// <param name="adjustment">The adjustment distance. Array length of 1 does 
    /// overall offset.  Array length of number of channels applies per channel.
    /// Array length of number of traces applies to each trace.
    /// </param>
    public void OffsetValues(double[] adjustment)
    {
      InvokeServices.DoInvoke(() =>
      {
        if (Data != null)
          OffsetLimitData(adjustment);
      }  );
    }

    /// <summary>
    /// Offsets all the data by the specified limit curve offset discrete value.
    /// </summary>
    /// <param name="limitCurveName">Name of the limit curve.</param>
    /// <exception cref="DalleVex.API.APException"></exception>
    public void OffsetValues(string limitCurveName, bool invertOffset)
    {
      // The curve is applied to all ChannelCount channels.
      InvokeServices.DoInvoke(() => OffsetValues(limitCurveName, invertOffset, Enumerable.Repeat(true, ChannelCount).ToArray()));
    }

    /// <summary>
    /// Offsets all the values in the limit by the limit curve, using the specified selected channels bool array.
    /// </summary>
    /// <param name="limitCurveName">The limit curve file name.</param>
    /// <param name="invertOffset">if set to <c>true</c> [invert offset].</param>
    /// <param name="selectedChannels">The selected channels.</param>
    public void OffsetValues(string limitCurveName, bool invertOffset, bool[] selectedChannels)
    {
      InvokeServices.DoInvoke(() =>
      {
        // invertData is always false here, so only the offset can be inverted.
        OmDataChannelCollection newDataCollection = LimitCurve.ApplyCurve(GetOffsetOriginalData(), GetLimitOffsetCurveHandle(limitCurveName),
          false, invertOffset, selectedChannels,
          ResultKind.Graph.XAxis.DisplayUnit.Value,
          ResultKind.Graph.DataAxis.DisplayUnit.Value, _unitRefs.Value,
          ResultKind.Graph.XAxis.IsLog.Value,
          ResultKind.Graph.DataAxis.IsLog.Value);

        SetData(newDataCollection);
      } );
    }

    /// <summary>
    /// Data must not be null here. The numeric OffsetValues overloads check this before calling.
    /// </summary>
    protected OmDataChannelCollection GetOffsetOriginalData()
    {
      return Data.GetConvertedCollection(XUnit, YUnit, _unitRefs.Value);
    }

    private void OffsetLimitData(double[] offsetVals)
    {
      // Offsets are applied after converting to the display units, so the adjustment is in the Y
      // display unit.
      OmDataChannelCollection origData = GetOffsetOriginalData();
      if (origData == null) return;
      
      // A single offset applies to every trace. A longer array must match either the total trace
      // count or the traces per channel, or InvalidNumberOfTraces is thrown.
      if (offsetVals.Length > 1 && offsetVals.Length != origData.Length && offsetVals.Length != origData.TraceCount)
        throw new APException(ResourceService.GetString(Error.InvalidNumberOfTraces), Error.InvalidNumberOfTraces);

      OmDataArray[] newValues = new OmDataArray[origData.Length];
      
      for (int ch = 0; ch < origData.ChannelCount; ch++)
      {
        OffsetLimitChannel(ch, offsetVals, origData, newValues);
      }

      StoreOffsetData(origData, newValues);
    }

    protected void StoreOffsetData(OmDataChannelCollection origData, OmDataArray[] newValues)
    {
      OmDataChannelCollection newLimit = new OmDataChannelCollection(null, origData.TraceCount, newValues,
                      origData.XUnit, origData.YUnit, DataType.Limit, DateTime.Now, double.NaN, false);
      // X stays in the display unit while Y goes back to the stored limit's unit. Data.YUnit is
      // read before SetData replaces the data.
      SetData(newLimit.GetConvertedCollection(origData.XUnit, Data.YUnit, _unitRefs.Value));
    }

    protected static void OffsetLimitChannel(int ch, double[] offsetVals,
      OmDataChannelCollection origData, OmDataArray[] newValues)
    {
      for (int iTrace = 0; iTrace < origData.TraceCount; iTrace++)
      {
        // The slot is ch times TraceCount plus iTrace. With TraceCount 2, ch 1 and iTrace 0 give
        // slot 2.
        var traceIndex = ch * origData.TraceCount + iTrace;
        newValues[traceIndex] = OffsetLimitChannelTrace(ch, iTrace, offsetVals, origData);
      }
    }

    protected static OmDataArray OffsetLimitChannelTrace(int ch, int iTrace, double[] offsetVals, OmDataChannelCollection origData)
    {
      if (origData == null)
        return null;

      var traceIndex = ch * origData.TraceCount + iTrace;

      if (offsetVals.Length == 1)
      {
        return new OmDataArray(origData[traceIndex].XValues, UnitServices.Offset(origData[traceIndex].YValues,
                                                                                  origData.YUnit, offsetVals[0]));
      }
      // With one trace per channel, the offset is picked by channel. Otherwise it is picked by
      // trace position, so every channel uses the same offsets. With 2 channels of 3 traces, ch 1
      // trace 2 is slot 5 and takes offsetVals[2].
      return new OmDataArray(origData[traceIndex].XValues, UnitServices.Offset(origData[traceIndex].YValues,
                                                                                origData.YUnit, offsetVals[origData.TraceCount == 1 ? ch : iTrace]));
    }

    #region Limit API
		/// <summary>
		/// Sets the data to the specified values.  Can be null.
		/// </summary>
    public void SetData(OmDataChannelCollection data)
		{
			// An APException from the kind is reported through ErrorService and not rethrown, so
			// callers carry on as if the data were stored. Other exception types still propagate.
			try 
			{
				_limitKind.Data.Value = data;
			}
			catch( APException ex )
			{
				ErrorService.ReportError(ex, false);
			}
		}

    /// <summary>
    /// Disposes this instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // Everything is released, and disposed is set, only on the disposing path. Repeated calls
      // after that do nothing.
      if (!disposed)
      {
        if (disposing)
        {
          _channelCount = null;
          if (EnabledSetting != null)
          {
            EnabledSetting.Dispose();
            EnabledSetting = null;
          }
          if (Result != null)
          {
            // Unsubscribing stops Result from holding and calling into this instance after
            // disposal.
            Result.TrackFirstLimitChannelChanged -= TrackFirstLimitChannelChanged;
            Result = null;
          }
          GeometricCrossing.Dispose();
          GeometricCrossing = null;
          ShowLabels.Dispose();
          ShowLabels = null;
          _limitKind = null;
          ResultKind = null;
          disposed = true;
        }
      }
    }


    /// <summary>
    /// Gets the actual minimum and maximum values from the limit data for the specified input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-8) input channel.</param>
    /// <param name="xUnit">The X unit.</param>
    /// <param name="yUnit">The Y unit.</param>
    /// <returns></returns>
    public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit)
    {
      return InvokeServices.DoInvoke(() =>
      {
        // A channel at or past the stored channel count gives null.
        return Data != null && (int)ch < Data.ChannelCount ? Data.GetPointArray((int)ch, xUnit, yUnit, _unitRefs.Value) : null;
      } );
    }

    /// <summary>
    /// Gets the actual minimum and maximum values from the limit data for the specified input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-8) input channel.</param>
    /// <returns></returns>
    public GraphPoint[] GetValues(InputChannelIndex ch)
    {
      return InvokeServices.DoInvoke(() => 
      {
        return Data != null && (int)ch < Data.ChannelCount ? Data.GetPointArray((int)ch, null, null, _unitRefs.Value) : null;
      });
    }

    /// <summary>
    /// Gets the actual minimum and maximum values from the limit data for the specified input channel.
    /// </summary>
    /// <param name="ch">The ch.</param>
    /// <param name="xUnit">The x unit.</param>
    /// <param name="yUnit">The y unit.</param>
    /// <returns></returns>
    public GraphPoint[] GetValues(int ch, string xUnit, string yUnit)
    {
      return GetValues((InputChannelIndex)ch, xUnit, yUnit);
    }

    /// <summary>
    /// Gets the actual minimum and maximum values from the limit data for the specified input channel.
    /// </summary>
    /// <param name="ch">The ch.</param>
    /// <returns></returns>
    public GraphPoint[] GetValues(int ch)
    {
      return InvokeServices.DoInvoke(() => GetValues(ch, XUnit.GetUnitString(), YUnit.GetUnitString()));
    }

    /// <summary>
    /// Gets the per-channel text values for the limit data points for the specified source or DUT (3-6) input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <param name="xUnit">The X unit.</param>
    /// <param name="yUnit">The Y unit.</param>
    /// <returns></returns>
    public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit)
    {
      return InvokeServices.DoInvoke(() =>
      {
        return Data != null && (int)ch < Data.ChannelCount ? Data.GetStringPointArray((int)ch, xUnit, yUnit, _unitRefs.Value) : null;
      });
    }

    /// <summary>
    /// Gets the per-channel text values for the limit data points for the specified source or DUT (3-6) input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <returns></returns>
    public GraphStringPoint[] GetText(InputChannelIndex ch)
    {
      return InvokeServices.DoInvoke(() => GetText(ch, XUnit.GetUnitString(), YUnit.GetUnitString()));
    }

    /// <summary>
    /// Gets the per-channel text values for the limit data points for the specified source or DUT (3-6) input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <param name="xUnit">The X unit.</param>
    /// <param name="yUnit">The Y unit.</param>
    /// <returns></returns>
    public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit)
    {
      return GetText((InputChannelIndex)ch, xUnit, yUnit);
    }

    /// <summary>
    /// Gets the per-channel text values for the limit data points for the specified source or DUT (3-6) input channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <returns></returns>
    public GraphStringPoint[] GetText(int ch)
    {
      return InvokeServices.DoInvoke(() => GetText(ch, XUnit.GetUnitString(), YUnit.GetUnitString()));
    }

    /// <summary>
    /// Sets the minimum and maximum values for the limit curves across all traces and channels.  All values are overwritten.
    /// </summary>
    /// <param name="xValues">The x values.</param>
    /// <param name="yValues">The y values.</param>
    public void SetValues(double[] xValues, double[] yValues)
    {
      InvokeServices.DoInvoke(() =>
      {
        // Passing both arrays as null clears the limit, while passing exactly one null is refused.
        // Otherwise the same two arrays are used for every trace of every channel.
        if (xValues == null && yValues == null)
          SetData(null);
        else if (xValues == null || yValues == null)
          throw new APException(ResourceService.GetString(Error.InvalidMeasurementSettingKey), Error.InvalidMeasurementSettingKey);
        else
        {
          Unit xUnits = XUnit;
          Unit yUnits = YUnit;

          // The array is sized ChannelCount times NumTracesPerChannel, so 2 channels of 2 traces
          // give 4 slots.
          OmDataArray[] trcs = new OmDataArray[(ResultKind.ChannelCount.Value * ResultKind.NumTracesPerChannel)];
          for (int i = 0; i < trcs.Length; ++i)
            trcs[i] = new OmDataArray(xValues, yValues);

          SetData(new OmDataChannelCollection(null, ResultKind.NumTracesPerChannel, trcs, xUnits, yUnits, DataType.Limit, DateTime.Now, double.NaN, false));
        }
      } );
    }

    /// <summary>
    /// Sets the minimum and maximum values for the limit curves of a specified channel.  All values are overwritten.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="xValues">The x values.</param>
    /// <param name="yValues">The y values.</param>
    /// <exception cref="APException"></exception>
    public void SetValues(InputChannelIndex ch, double[] xValues, double[] yValues)
    {
      SetValues((int) ch, xValues, yValues);
    }

    /// <summary>
    /// Sets the minimum and maximum values for the limit curves of a specified channel.  All values are overwritten.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <param name="xValues">The x values.</param>
    /// <param name="yValues">The y values.</param>
    /// <exception cref="APException"></exception>
    public void SetValues(int ch, double[] xValues, double[] yValues)
    {
      InvokeServices.DoInvoke(() =>
      {
        // Check TrackFirstLimitChannel flag
        if (ResultKind.TrackFirstLimitChannel.Value && ch != 0)
          throw new APException(ResourceService.GetString(Error.TrackFirstLimitChannelSetInvalid), Error.TrackFirstLimitChannelSetInvalid);
        // While tracking, only channel 0 gets this far, and SetValuesOnTrace then writes the
        // values to every slot.
        SetValuesOnTrace(ch, xValues, yValues);
      } );
    }

    protected void SetValuesOnTrace(int traceIndex, double[] xValues, double[] yValues)
    {
      OmDataChannelCollection origData = Data;
      if (origData != null)
      {
        // The index is checked against ChannelCount, not against the stored data, so a channel
        // that has no stored data yet can still be set.
        if (traceIndex < 0 || traceIndex > ChannelCount - 1)
          throw new APException(ResourceService.GetString(Error.TraceDoesNotExist), Error.TraceDoesNotExist);

        // The array grows to ChannelCount when the index is past the stored channels. With
        // ChannelCount 4, stored data of 2 channels with 1 trace, and index 3, there are 4 slots:
        // 0 and 1 are copied, 2 is empty and 3 gets the new values.
        OmDataArray[] vals = new OmDataArray[(traceIndex > origData.ChannelCount - 1 ? ChannelCount : origData.ChannelCount) * origData.TraceCount];
        for (int i = 0; i < vals.Length; ++i)
        {
          if (i == traceIndex || ResultKind.TrackFirstLimitChannel.Value)
            vals[i] = new OmDataArray(xValues, yValues);
          else
            vals[i] = i < origData.Length ? origData[i] : new OmDataArray();
        }

        // If every slot ends up empty, the limit is cleared to null instead of holding empty
        // traces, for example after setting the only populated channel to empty arrays.
        OmDataChannelCollection newData = vals.All(a => a.Length == 0) ? null :
                                              new OmDataChannelCollection(null, origData.TraceCount, vals, origData.XUnit,
                                                  origData.YUnit, DataType.Limit, DateTime.Now, double.NaN, false);
        SetData(newData);
      }
      else
      {
        Unit xUnits = XUnit;
        Unit yUnits = YUnit;

        // With no data yet, only the given slot gets values and the rest are empty.
        OmDataArray[] vals = new OmDataArray[(ResultKind.ChannelCount.Value * ResultKind.NumTracesPerChannel)];
        for (int i = 0; i < vals.Length; ++i)
        {
          if (i == traceIndex)
            vals[traceIndex] = new OmDataArray(xValues, yValues);
          else
            vals[i] = new OmDataArray();
        }

        OmDataChannelCollection newData = vals.All(a => a.Length == 0) ? null :
                          new OmDataChannelCollection(null, ResultKind.NumTracesPerChannel, vals, xUnits, 
                                                              yUnits, DataType.Limit, DateTime.Now, double.NaN, false);
        SetData(newData);
      }
    }

    /// <summary>
    /// Gets the x values for the specified channel.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <returns></returns>
    public double[] GetXValues(InputChannelIndex ch)
    {
      return GetXValues((int)ch);
    }

    /// <summary>
    /// Gets the Y values for the specified channel.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <returns></returns>
    public double[] GetYValues(InputChannelIndex ch)
    {
      return GetYValues((int)ch);
    }

    /// <summary>
    /// Gets the x values for the specified channel.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <returns></returns>
    /// <exception cref="APException"></exception>
    public double[] GetXValues(int ch)
    {
      return InvokeServices.DoInvoke(() =>
      {
        OmDataChannelCollection origData = Data;
        // With no data, an empty array is returned before the range check runs.
        if (origData == null)
          return new double[0];


        UserModelUtils.CheckRange(ch, ChannelCount);

        // A channel inside ChannelCount but beyond the stored data yields an empty array rather
        // than an error.
        if (origData.ChannelCount <= ch || origData[ch] == null)
          return new double[0];

        // ToArray returns a new array, so callers such as SetX can edit it without touching the
        // stored data.
        return origData[ch].XValues.ToArray();
      });
    }

    /// <summary>
    /// Gets the y values for the specified channel.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <returns></returns>
    /// <exception cref="APException"></exception>
    public double[] GetYValues(int ch)
    {
      return InvokeServices.DoInvoke(() =>
      {
        OmDataChannelCollection origData = Data;
        if (origData == null)
          return new double[0];


        UserModelUtils.CheckRange(ch, ChannelCount);

        if (origData.ChannelCount <= ch || origData[ch] == null)
          return new double[0];

        return origData[ch].YValues.ToArray();
      });
    }

    public XYValues Values
    {
      get
      {
        return InvokeServices.DoInvoke(() => new LimitXYValues(Data, string.Format(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.ExportLimitComment, _limitKind.DisplayName, Result.Name),
          _unitRefs.Value, ChannelNames) );
      }
    }

    /// <summary>
    /// Sets the x value at the specified index and channel.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="index">The index.</param>
    /// <param name="x">The x value.</param>
    public void SetX(InputChannelIndex channel, int index, double x)
    {
      SetX((int) channel, index, x);
    }

    /// <summary>
    /// Sets the x value at the specified index and channel.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="index">The index.</param>
    /// <param name="x">The x value.</param>
    public void SetX(int channel, int index, double x)
    {
      InvokeServices.DoInvoke(() =>
      {
        double[] xValues = GetXValues(channel);
        if( xValues == null || index < 0 || index >= xValues.Length)
          throw new APException(ResourceService.GetString(Error.TraceDoesNotExist), Error.TraceDoesNotExist);

        xValues[index] = x;
        // The X values must stay ascending after the edit. A single point is not checked.
        if(xValues.Length > 1 && !NumUtil.IsArrayInAscendingOrder(xValues, true))
          throw new APException(ResourceService.GetString(Error.LimitNotAscending), Error.LimitNotAscending);

        // The edited X values and the current Y values are written back together through
        // SetValues, which applies the tracking rule.
        SetValues(channel, xValues, GetYValues(channel) );
      } );
    }

    /// <summary>
    /// Sets the y value at the specified index and channel.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="index">The index.</param>
    /// <param name="y">The y.</param>
    public void SetY(InputChannelIndex channel, int index, double y)
    {
      SetY((int)channel, index, y);
    }

    /// <summary>
    /// Sets the y value at the specified index and channel.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="index">The index.</param>
    /// <param name="y">The y.</param>
    public void SetY(int channel, int index, double y)
    {
      InvokeServices.DoInvoke(() =>
      {
        double[] yValues = GetYValues(channel);
        if (yValues == null || index < 0 || index >= yValues.Length)
          throw new APException(ResourceService.GetString(Error.TraceDoesNotExist), Error.TraceDoesNotExist);

        yValues[index] = y;
        // The current X values and the edited Y values are written back together through
        // SetValues.
        SetValues(channel, GetXValues(channel), yValues);
      });
    }
    #endregion

    #region Limit Internal
    /// <summary>
    /// The internal crosspoints collection.
    /// </summary>
    /// <param name="ds"></param>
    internal OmDataChannelCollection Crossings(DataSet ds)
    {
      OmDataChannelCollectionList dcs = _limitKind.Crosspoints.Value;
      return (dcs != null) ? dcs[ds] : null;
    }

    /// <summary>
    /// Finds crossings for a particular channel and data index.  
    /// </summary>
    /// <param name="dci">Data type and index to search for in the crossings list.</param>
    /// <returns>Array of crossings points for that type/index and channel.</returns>
    public OmDataArray Crossings(DataChannelInfo dci)
    {
      return _limitKind.Crossings(dci);
    }

    /// <summary>
    /// Gets the internal crossings collection.
    /// </summary>
    /// <param name="dataSet">The data set.</param>
    /// <param name="ch">The ch.</param>
    /// <returns></returns>
    internal OmDataArray Crossings(DataSet dataSet, int ch)
    {
      OmDataChannelCollectionList list = _limitKind.Crosspoints.Value;
      if (list != null)
      {
        OmDataChannelCollection collection = list.Lookup(dataSet.DataType, dataSet.DataIndex);
        // Only trace 0 of the channel is returned. A missing list, data set or channel gives an
        // empty array.
        if (collection != null && collection.ChannelCount > ch)
          return collection[ch, 0];
      }
      return new OmDataArray();
    }


    /// <summary>
    /// Gets the limit data array for the specified channel at index 0
    /// (used by the GUI layer, not the API).
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <returns></returns>
    public OmDataArray DisplayData(int channel)
		{
      return DisplayData(channel, 0);
		}



    /// <summary>
    /// Gets the limit data array for the specified channel and trace index
    /// (used by the GUI layer, not the API).
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="traceIndex">Index of the trace.</param>
    /// <returns></returns>
		public OmDataArray DisplayData(int channel, int traceIndex)
		{
			if (Data != null)
      {
        // The data is converted to the current display units, and the result is null when there is
        // no data.
        return Data.GetConvertedArray(channel, traceIndex, XUnit, YUnit, _unitRefs.Value);
      }
			return null;
		}

		/// <summary>
		/// Passeds the limit check.  It performs across all of the data and the result-level pass/fail flags.
		/// </summary>
		public bool PassedLimitCheck
		{
			get
			{
        return InvokeServices.DoInvoke(() =>
        {
          // A disabled limit always passes. An enabled one passes only when no crosspoint array
          // holds a point.
          return Enabled ? _limitKind.Crosspoints.Value.MaxDataLength == 0 : true;
        } );
			}
		}

    /// <summary>
    /// Performs a limit check on the given data channel descriptor.
    /// </summary>
    /// <param name="dci"></param>
    /// <returns></returns>
    public bool PassedLimitCheckOnGraphChannel(DataChannelInfo dci)
    {
      if (!Enabled)
        return true;

      OmDataArray crosses = Crossings(dci);
      return crosses == null || crosses.Length == 0;
    }

    /// <summary>
		/// Performs a limit check on the specified channel.  This performs a check across data colored in the graph, as well as
    /// for result-level pass/fail flags.
		/// </summary>
		/// <param name="ch">The channel.</param>
		/// <returns>true if the limit check passed, false if it failed.</returns>
		/// <exception cref="APException"></exception>
		public virtual bool PassedLimitCheckOnChannel(InputChannelIndex ch)
    {
      return PassedLimitCheckOnChannel((int)ch);
    }

    /// <summary>
    /// Performs a limit check on the specified channel.  This performs a check across data colored in the graph, as well as
    /// for result-level pass/fail flags.
    /// </summary>
    /// <param name="ch">The channel.</param>
    /// <returns>true if the limit check passed, false if it failed.</returns>
    /// <exception cref="APException"></exception>
    public bool PassedLimitCheckOnChannel(int ch)
    {
      return InvokeServices.DoInvoke(() =>
      {
        if (!Enabled)
          return true;
        bool rv = true; // true if passes
        // Every visible graph entry on this channel must pass. A channel with no visible entries
        // passes.
        foreach (var dci in Result.VisibleChannels.Where(dc => dc.Channel == ch))
        {
          rv &= PassedLimitCheckOnGraphChannel(dci);
        }  
        return rv;
      } );
    }

    /// <summary>
    /// Performs a limit check on the specified channel.  This performs a check across data colored in the graph, as well as
    /// for result-level pass/fail flags.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <param name="dataType">The data type.</param>
    /// <param name="dataIndex">Index of the data.</param>
    /// <returns></returns>
    /// <exception cref="APException"></exception>
    public virtual bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex)
    {
      return PassedLimitCheckOnChannel((int) ch, dataType, dataIndex);
    }

    /// <summary>
    /// Performs a limit check on the specified channel.  This performs a check across data colored in the graph, as well as
    /// for result-level pass/fail flags.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <param name="dataType">The data type.</param>
    /// <param name="dataIndex">Index of the data.</param>
    /// <returns></returns>
    /// <exception cref="APException"></exception>
    public bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
    {
      return InvokeServices.DoInvoke(() =>
      {
        if (!Enabled)
          return true;
        // All returns true when nothing matches, so a channel that isn't shown passes.
        return Result.VisibleChannels.Where(d => d.Matches(dataType.ToDataType(), dataIndex, ch, -1)).All(PassedLimitCheckOnGraphChannel);
      }  );
    }

    /// <summary>
    /// Performs a limit check on the specified dataset.  This performs a check across data colored in the graph, as well as
    /// for result-level pass/fail flags.
    /// </summary>
    /// <param name="dataset">The data set.</param>
    /// <returns></returns>
    public bool PassedLimitCheckOnDataset(DataSet dataset)
    {
      if (!Enabled)
        return true;

      // The whole-data case defers to PassedLimitCheck. Otherwise only that data set's crosspoints
      // decide.
      return dataset.IsAll ? PassedLimitCheck : _limitKind.Crosspoints.Value[dataset].MaxDataLength == 0;
    }

    /// <summary>
    /// Whether or not there is data for the specified SOURCE or DUT (3-6) channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <returns></returns>
    public virtual bool HasLimitOnChannel(InputChannelIndex ch)
    {
      return HasLimitOnChannel((int)ch);
    }

    /// <summary>
    /// Whether or not there is data for the specified SOURCE or DUT (3-6) channel.
    /// </summary>
    /// <param name="ch">The source or DUT (3-6) input channel.</param>
    /// <returns></returns>
    public virtual bool HasLimitOnChannel(int ch)
    {
      return InvokeServices.DoInvoke( () =>
      {
        OmDataChannelCollection origData = Data;
        // ch indexes the stored arrays directly and is bounds-checked against their count, so an
        // out-of-range value returns false.
        return origData != null && origData.Length > ch && ch >= 0 && origData[ch] != null && origData[ch].Length > 0;
      }  );
    }

    /// <summary>
    /// Gets the channel count for the limit, which is the same as the result.
    /// </summary>
    public int ChannelCount
    {
      // The count comes from the limit kind, not from the stored data.
      get { return InvokeServices.DoInvoke(() => _channelCount.Value); }
    }

    /// <summary>
    /// Sets the limit data to be validated using the current subset.
    /// </summary>
    public void SetValidPoints()
    {
      SetData(Data == null ? null : Data.CloneValidPoints());
    }

    /// <summary>
    /// Checks if the target data is valid given the settings used to import the limit and any changes since.
    /// </summary>
    public bool IsValid()
    {
      // No data counts as valid.
      return Data == null || Data.IsValid;
    }
    
    /// <summary>
    /// Gets or sets the Y axis unit.  The units must produce a continuously smooth plot, so for example you can switch between
    /// Vpk and Vrms but not between Hz and dBr.
    /// </summary>
    /// <value>The Y unit.</value>
    public Unit YUnit
    {
      get
      {
        return YAxis.DisplayUnit;
      }
      set
      {
        YAxis.DisplayUnit = value;
      }
    }

    /// <summary>
    /// Gets or sets the X axis unit.  The units must produce a continuously smooth plot, so for example you can switch between
    /// Vpk and Vrms but not between Hz and dBr.
    /// </summary>
    /// <value>The X unit.</value>
    public Unit XUnit
    {
      get
      {
        return XAxis.DisplayUnit;
      }
      set
      {
        XAxis.DisplayUnit = value;
      }
    }

    /// <summary>
    /// Gets the model class for the Y axis used by the measurement.
    /// </summary>
    public AxisModel YAxis => Result.YAxisModel;

    /// <summary>
    /// Gets the model class for the X axis used by the measurement.
    /// </summary>
    public AxisModel XAxis => Result.XAxisModel;

    /// <summary>
    /// Gets a user-readable string made from the value and whether it relates to the X axis (measures frequency)
    /// or the Y axis (measures some voltage/magnitude or other acoustic unit.)
    /// </summary>
    /// <param name="val"></param>
    /// <param name="horizontal"></param>
    /// <param name="withUnit"></param>
    /// <returns></returns>
    public string GetDisplayString(double val, bool horizontal, bool withUnit = true)
    {
      AxisModel am = horizontal ? XAxis : YAxis;
      return am.GetStringValue(val, withUnit);
    }

    /// <summary>
    /// Gets or sets a value indicating whether [track first limit channel].
    /// </summary>
    /// <value><c>true</c> if [track first limit channel]; otherwise, <c>false</c>.</value>
    public bool TrackFirstLimitChannel
    {
      get
      {
        return Result.TrackFirstLimitChannel;
      }
      set
      {
        Result.TrackFirstLimitChannel = value;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is secondary.
    /// </summary>
    /// <value><c>true</c> if this instance is secondary; otherwise, <c>false</c>.</value>
    public bool IsSecondary
    {
      get { return ResultKind.IsSecondary; }
    }

    /// <summary>
    /// Gets whether the given DUT channel is currently visible in this result.
    /// </summary>
    /// <param name="ch">The CH.</param>
    /// <returns></returns>
    public bool IsChannelVisible(int ch)
    {
      return Result.VisibleChannels.Any(dci => dci.Channel == ch);
    }

    /// <summary>
    /// Is the given DUT channel shown in a faded state?
    /// </summary>
    /// <param name="ch">The CH.</param>
    /// <returns></returns>
    public bool IsChannelFaded(int ch)
    {
      // This is true only when every graph channel with this number is faded. With no such graph
      // channels it is also true.
      return Result.GraphChannels.Where(gc => gc.Channel == ch).All(gc => Result.GetSelectedState(gc) == SelectedState.Faded);
    }

    /// <summary>
    /// Gets a processed string value for the specified X or Y axis (for goal seeking during limit editing.)
    /// </summary>
    /// <param name="proposedVal">The proposed val.</param>
    /// <param name="prevVal">The prev val.</param>
    /// <param name="horizontal">if set to <c>true</c> [horizontal].</param>
    /// <param name="currentUnit">The current unit.</param>
    /// <returns></returns>
    public double GetDouble(string proposedVal, double prevVal, bool horizontal, ref Unit currentUnit)
    {
      AxisModel am = horizontal ? XAxis : YAxis;
      return am.GetDoubleValue(proposedVal, prevVal);
    }
    
    /// <summary>
    /// Gets the values in XY data pairs (one per column, row based on the array length.)
    /// Used for goal seeking and clipboard copying of data.
    /// </summary>
    /// <returns></returns>
    public string[,] GetValuesXY()
    {
      if (Data == null)
        return new string[0, 0];
      
      OmDataArray[] trcs = Data.GetData();
      
      // The row count comes from the longest trace, and each trace takes two columns. Traces of 3
      // and 5 points give 5 rows by 4 columns, with rows 3 and 4 of the first pair set to empty
      // strings.
      int len = trcs.Max(d => d.Length);
      string[,] ret = new string[len, trcs.Length * 2];

      int ix = 0;
      foreach (OmDataArray data in trcs)
      {
        if (data != null)
        {
          for (int i = 0; i < data.Length; i++)
          {
            ret[i, ix] = Result.XAxisModel.GetStringValue(data.XValues[i], false);
            ret[i, ix + 1] = Result.YAxisModel.GetStringValue(data.YValues[i], false);
          }
          for (int i = data.Length; i < len; ++i)
          {
            ret[i, ix] = string.Empty;
            ret[i, ix + 1] = string.Empty;
          }
        }
        else
        {
          for (int i = 0; i < len; ++i)
          {
            ret[i, ix] = string.Empty;
            ret[i, ix + 1] = string.Empty;
          }
        }

        ix += 2;
      }

      return ret;
    }

    /// <summary>
    /// Have any of the limits been crossed?
    /// </summary>
    /// <param name="activeDataSet"></param>
    /// <returns></returns>
    public bool HasCrossings(DataSet activeDataSet)
    {
      OmDataChannelCollectionList dcs = _limitKind.Crosspoints.Value;
      if (dcs == null)
        return false;
      
      if (activeDataSet.IsAll)
        return dcs.MaxDataLength > 0;

      // HasDataSet is checked before the indexer, so a data set without crosspoints gives false.
      return dcs.HasDataSet(activeDataSet) && dcs[activeDataSet].MaxDataLength > 0;
    }

    /// <summary>
    /// Adds a statebase change to clear the sweep range option for this measurement settings to avoid an error from the kind 
    /// when the plot sweep range is less than the device maximum sweep range.
    /// </summary>
    /// <param name="changes"></param>
    public void AddClearChanges(List<StatebaseChange> changes)
    {
      // After Dispose the kind is null and this does nothing.
      if (_limitKind != null)
        _limitKind.AddClearChanges(changes);
    }



    #endregion


  }
  #endregion
}
