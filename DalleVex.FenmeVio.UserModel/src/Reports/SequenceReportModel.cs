/*
 * Exposes one sequence report through ISequenceReport, backed by a ReportKind state record and its
 * ReportInfo. Property reads and writes go to fields of that record through
 * InvokeServices.DoInvoke. Export calls do no work themselves: each forwards the file name to the
 * matching subscribed event and throws ReportingNotInSequence when nothing is subscribed. Choosing
 * or loading a custom layout commits the report style, layout handle and layout type as one batch
 * through OmManager.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using ReportLayout = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ReportLayout;

namespace DalleVex.FenmeVio.UserModel.Reports
{
	public class SequenceReportModel : MarshalByRefObject, IDisposable, ISequenceReport
	{
		private readonly ReportKind _reportKind;

		/// <summary>
		/// Created in the constructor from the report's ReportInfo, then disposed and set to null
		/// by Dispose. After that, Definition returns null.
		/// </summary>
		internal ReportDefinition Settings { get; private set; }
		/// <summary>
		/// Same object as _reportKind.ReportInfo, which some properties below use directly.
		/// </summary>
		internal ReportInfoKind ReportInfoState => _reportKind.ReportInfo;

		#region Constructors

		internal SequenceReportModel(ReportKind reportKind, string baseTitle)
		{
			Settings = new ReportDefinition(reportKind.ReportInfo, baseTitle);
			_reportKind = reportKind;
		}
		#endregion

		#region IDisposable members
		public void Dispose()
		{
			Settings.Dispose();
			Settings = null;
		}

		#endregion

		#region ISequenceReport Events
		public event ExportReportEventHandler OnExportPdf;

		public event ExportReportEventHandler OnExportHtml;

		public event ExportReportEventHandler OnExportXls;

		public event ExportReportEventHandler OnExportRtf;

		public event ExportReportWithAppendEventHandler OnExportText;

		public event ExportCustomReportEventHandler OnExportCustom;

		public event ExportReportEventHandler OnExportMat;
		#endregion

		#region ISequenceReport Methods

		public void ExportXls(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				// Each export checks for subscribers inside the DoInvoke lambda, so the check and
				// the call happen within the same invocation.
				if (OnExportXls == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportXls(fileName);
			}); //Do invoke
		}

		public void ExportMat(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportMat == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportMat(fileName);
			}); //Do invoke
		}

		public void ExportText(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportText == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				// This overload always passes false for append.
				OnExportText(fileName, false);
			}); //Do invoke
		}

		public void ExportText(String fileName, bool append)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportText == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportText(fileName, append);
			}); //Do invoke
		}

		public void ExportCustom(String fileName, bool append)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportCustom == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				// The bool is mapped onto a ReportUpdateBehavior. The third argument is false here
				// and true in the overload below, so handlers can tell which overload was used.
				OnExportCustom(fileName, append ? ReportUpdateBehavior.ExportAndAppendCumulative : ReportUpdateBehavior.ExportAsSeparateReports, false);
			}); //Do invoke
		}

		public void ExportCustom(String fileName, ReportUpdateBehavior updateBehavior)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportCustom == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportCustom(fileName, updateBehavior, true);
			}); //Do invoke
		}

		public void ExportPdf(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportPdf == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportPdf(fileName);
			}); //Do invoke
		}

		public void ExportHtml(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportHtml == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportHtml(fileName);
			}); //Do invoke
		}

		public void ExportRtf(String fileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				if (OnExportRtf == null)
				{
					throw ApiExtensions.MakeException(APError.ReportingNotInSequence);
				}
				OnExportRtf(fileName);
			}); //Do invoke
		}

		#endregion

		#region ISequenceReport members
		public IReportDefinition Definition
		{
			get { return Settings; }
		}

		public bool Checked
		{
			get { return InvokeServices.DoInvoke(() => _reportKind.CheckedState.CurrentState.Value); }
			set { InvokeServices.DoInvoke(() => _reportKind.CheckedState.CurrentState.Value = value); }
		}

		public String[] CustomReportLayouts
		{
			get
			{
				// Index 0 is always the localized name of the default layout, followed by the
				// names of stored CustomReport blobs in the order the store returns them. The
				// CustomReportLayout setter depends on this order.
				return InvokeServices.DoInvoke<String[]>(()=>
					{
						List<String> list = new List<String>();
						list.Add(ResourceService.GetString(ReportLayout.Default));
						foreach (BlobHandle handle in BlobStore.Instance.GetBlobsOfType(BlobType.CustomReport))
						{
							list.Add(handle.Name);
						}
						return list.ToArray();
					}); //Do Invoke
			}
		}

		public String CustomReportLayout
		{
			get
			{
				// With no blob handle set, the resource name of the layout type is shown;
				// otherwise the blob's own name is shown.
				return InvokeServices.DoInvoke<String>(
					() => ReportInfoState.CustomReportLayoutHandle.Value == null ?
						ResourceService.GetString(ReportInfoState.CustomReportLayoutType.Value) :
						ReportInfoState.CustomReportLayoutHandle.Value.Name);
			}

			set
			{
				InvokeServices.DoInvoke(()=>
					{
						var layouts = CustomReportLayouts;
						var changes = new List<StatebaseChange>();
						// Names are matched case-insensitively with invariant culture, and the
						// first match wins. If a blob shares the default layout's localized name,
						// index 0 matches first and the default is chosen.
						for (int i = 0; i < layouts.Length; ++i)
						{
							if (String.Compare(value, layouts[i], StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								// Index 0 selects the built-in default: the handle is cleared and
								// the type is set to Default.
								if (i == 0)
								{
									changes.Add(new ScalarChange(ReportInfoState.Style, ReportType.CustomResultLayout));
									changes.Add(new ScalarChange(ReportInfoState.CustomReportLayoutHandle, null));
									changes.Add(new ScalarChange(ReportInfoState.CustomReportLayoutType, ReportLayout.Default));
								}
								else
								{
									// The store is searched again to get the BlobHandle itself.
									// For example, with layouts ["Default", "MyLayout"] and value
									// "mylayout", i is 1 and the blob named MyLayout is found
									// here.
									foreach (BlobHandle handle in BlobStore.Instance.GetBlobsOfType(BlobType.CustomReport))
									{
										if (String.Compare(handle.Name, layouts[i], StringComparison.InvariantCultureIgnoreCase) == 0)
										{

											changes.Add(new ScalarChange(ReportInfoState.Style, ReportType.CustomResultLayout));
											changes.Add(new ScalarChange(ReportInfoState.CustomReportLayoutHandle, handle));
											changes.Add(new ScalarChange(ReportInfoState.CustomReportLayoutType, ReportLayout.UserDefined));
											break;
										}
									}
								}
								break;
							}
						}
						// No changes means no name matched, including the case where the blob
						// named at position i is not found on the second lookup.
						if (changes.Count == 0)
						{
							throw ApiExtensions.MakeException(APError.FileNotFound);
						}
						// All three scalar changes are committed together, so style, handle and
						// type are updated in one commit.
						OmManager.Instance.CommitMultipleChanges(changes);
					}); //Do Invoke
			}
		}

		public void LoadCustomReportLayout(string layoutFileName)
		{
			InvokeServices.DoInvoke(()=>
			{
				try
				{
					// The file is added to the blob store first, and the new handle is then made
					// the current layout with the same three changes the setter uses.
					BlobHandle handle = BlobStore.Instance.AddBlobFromFile(layoutFileName, BlobType.CustomReport, false, null);
					var changes = new StatebaseChange[]
					{
						new ScalarChange(ReportInfoState.Style, ReportType.CustomResultLayout), 
						new ScalarChange(ReportInfoState.CustomReportLayoutHandle, handle), 
						new ScalarChange(ReportInfoState.CustomReportLayoutType, ReportLayout.UserDefined)
					};
					OmManager.Instance.CommitMultipleChanges(changes);
				}
				catch (APException)
				{
					// APException is caught first so it passes through unchanged instead of being
					// wrapped by the general catch below.
					throw;
				}
				catch (BlobHandleExistsException e)
				{
					// The name match is checked before the content match. If neither flag is set,
					// the exception is not rethrown, and the method returns without changing the
					// layout.
					if (e.MatchesByName)
					{
						throw ApiExtensions.MakeException(APError.BlobStoreExistsByName);
					}
					if (e.MatchesByContent)
					{
						throw ApiExtensions.MakeException(APError.BlobStoreExistsByContent);
					}

				}
				catch (Exception e)
				{
					// Any other failure is rethrown as FileLoadFailed, with the original exception
					// kept as the inner exception.
					throw ApiExtensions.MakeException(APError.FileLoadFailed, e);
				}
			});
		}

		public ReportUpdateBehavior AutoSaveUpdateBehavior
		{
			get { return InvokeServices.DoInvoke(() => _reportKind.ReportInfo.UpdateReportBehavior.Value); }
			set { InvokeServices.DoInvoke(() => _reportKind.ReportInfo.UpdateReportBehavior.Value = value); }
		}

		public bool ShowAutoSavedReport
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.ShowReportWhenAutoSaved.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.ShowReportWhenAutoSaved.Value = value); }
		}

		public AutoSaveReportFileNameType AutoSaveReportFileNameType
		{
			get { return InvokeServices.DoInvoke(() => _reportKind.ReportInfo.AutoSaveReportFileNameType.Value); }
			set { InvokeServices.DoInvoke(() => _reportKind.ReportInfo.AutoSaveReportFileNameType.Value = value); }
		}

		public String AutoSaveReportFileNamePrefix
		{
			get { return InvokeServices.DoInvoke(() => _reportKind.ReportInfo.AutoSaveReportFileNamePrefix.Value); }
			set { InvokeServices.DoInvoke(() => _reportKind.ReportInfo.AutoSaveReportFileNamePrefix.Value = value); }
		}

		public ReportType ReportType
		{
			get { return InvokeServices.DoInvoke(() => _reportKind.ReportInfo.Style.Value); }
			// Unlike the custom layout setter, this writes only Style; the layout handle and
			// layout type are left as they are.
			set { InvokeServices.DoInvoke(() => _reportKind.ReportInfo.Style.Value = value); }
		}

		public bool ShowFailedMeasurementResultsOnly
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.ShowFailedResultsOnly.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.ShowFailedResultsOnly.Value = value); }
		}

		public bool IncludeTelvirixInstrumentInfo
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.IncludeTelvirixInstrumentInfo.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.IncludeTelvirixInstrumentInfo.Value = value); }
		}

		public bool AutoSaveReport
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReport.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReport.Value = value); }
		}

		public ReportExportFormat AutoSaveReportFileFormat
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReportFileFormat.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReportFileFormat.Value = value); }
		}



		public String AutoSaveReportFileLocation
		{
			get { return InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReportFileLocation.Value); }
			set { InvokeServices.DoInvoke(() => ReportInfoState.AutoSaveReportFileLocation.Value = value); }
		}

		#endregion

		#region Reset

		public event EventHandler OnReset;
		public void Reset()
		{
			InvokeServices.DoInvoke(()=>
			{
				// The delegate is copied to a local first, so an unsubscribe between the null
				// check and the call cannot make it null. With no subscribers, Reset does nothing
				// rather than throwing as the exports do.
				EventHandler handler = OnReset;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			});
		}

		#endregion

	}
}
