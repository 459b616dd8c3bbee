/*
 * Loads add-ins at startup from an "Addins" folder next to the entry assembly. For each DLL there,
 * it creates every exported type that implements IDalleVexAddin and has a parameterless
 * constructor, initializes it against the application and keeps it in a shared static list.
 * AutoStartAddin and ShutdownAddins both read that list, so LoadAddins must run first. Load
 * failures are gathered per file and reported together as one warning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.AppServices;
using DalleVex.AppServices.InternalAPI;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Services;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using static DalleVex.API.ApiExtensions;
namespace DalleVex.FenmeVio.Application
{
	public static class AddinManager
	{
		/// <summary>
		/// A file whose path contains one of these names may fail to load without its exception
		/// being reported.
		/// </summary>
		private static List<string> _nonAddinDlls = new List<string> { "OneWireAPI.NET.dll" };

		#region APIs used internally by FenmeVio only

		private static List<IDalleVexAddin> addinTable;

		public static void LoadAddins(IInternalApplication app)
		{
			addinTable = new List<IDalleVexAddin>();
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			string addinDirectory = string.Format(@"{0}{1}Addins", Path.GetDirectoryName(entryAssembly.Location),
			Path.DirectorySeparatorChar);
			// When the folder is missing, addinTable is still a fresh empty list, so the later
			// calls find nothing instead of a null list.
			if (!Directory.Exists(addinDirectory))
				return;

			// Keyed by file path, so the warning lists files in path order; each path is added at
			// most once because an exception ends that file's loop.
			SortedList<string, Exception> exceptionTable = new SortedList<string, Exception>();

			foreach (string addinFile in Directory.GetFiles(addinDirectory, "*.dll"))
			{
				try
				{
					Assembly LoadedAddinAssembly = Assembly.LoadFrom(addinFile);
                    Type[] types = LoadedAddinAssembly.GetExportedTypes();
					foreach (Type type in types)
					{
						// Types are matched by interface name only.
						if (type.GetInterface("IDalleVexAddin") != null)
						{
							object addin = null;
							var constructor = type.GetConstructor(Type.EmptyTypes);
							if (constructor != null)
							{
								addin = constructor.Invoke(null);
							}
							// A type without a parameterless constructor leaves addin null and is
							// skipped without any report.
							IDalleVexAddin aprcAddin = addin as IDalleVexAddin;
							if (aprcAddin != null)
							{
								string msg = ResourceService.GetString(ResourceString.TelviRixStartupMessageFormat, aprcAddin.Name);
								// The splash status text is cut to at most 63 characters.
								Splasher.SetStatus(msg.Substring(0, Math.Min(msg.Length, 63)));
								aprcAddin.Initialize(app);
								addinTable.Add(aprcAddin);
							}
						}
					}
				}
                catch (Exception ex)
				{
                    // Any exception in a file, including one thrown by Initialize, skips that
                    // file's remaining types; add-ins from that file already added stay in the
                    // table.
                    bool addSortedList = true;
                    foreach (string filterndllname in _nonAddinDlls)
					{
						if (addinFile.Contains(filterndllname))
						{
							addSortedList = false;
						}
					}

					if (addSortedList)
					{
						exceptionTable.Add(addinFile, ex);
					}
				}

			}

			if (exceptionTable.Count > 0)
			{
				var sb = new StringBuilder();
				foreach (string dll in exceptionTable.Keys)
				{
					sb.AppendLine(dll);
					sb.AppendLine();
					DalleVex.Core.CoreUtils.FormatException(exceptionTable[dll], sb);
				}
				ErrorService.ReportWarning(APError.FenmeVio_CannotLoadAddIn.MakeException(new Exception(sb.ToString())));
			}
		}

		internal static void AutoStartAddin()
		{
			string startAddin;
			if (CommandLine.GetCommandLineOptionArg(CommandLineOption.StartAddin, out startAddin))
			{
				if (string.IsNullOrEmpty(startAddin))
				{
					startAddin = SystemPreferences.Instance.GetPreferenceValue("StartAddin");
				}
			}

			// Matches by class name or display name, ignoring case, and the first match wins; when
			// startAddin is null, Equals returns false, so nothing starts.
			var addin = addinTable.FirstOrDefault(ad => ad.GetType().Name.Equals(startAddin, StringComparison.OrdinalIgnoreCase) || ad.Name.Equals(startAddin, StringComparison.OrdinalIgnoreCase));
			if (addin != null)
			{
				addin.Start();
			}
		}

		internal static void ShutdownAddins()
		{
			foreach (IDalleVexAddin addin in addinTable)
			{
				try
				{
					// Exceptions are swallowed so that one failing add-in does not stop the others
					// from shutting down.
					addin.Shutdown();
				}
				catch (Exception)
				{
// ignored
				}
			}
			addinTable.Clear();
		}

		#endregion
	}
}
