using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DalleVex.CustomProcessing;
using RegisterCustomProcessingLibrary;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The custom processing plug-ins: the DLLs of the CustomProcessing folder beside the program,
    /// written on the custom processing SDK (DalleVex.CustomProcessing). Every public, non-abstract
    /// <see cref="TelviRixCustomMeasurement"/> class of a plug-in with a public constructor without
    /// arguments is a custom measurement (<see cref="CustomMeasurements"/>). A DLL that cannot be
    /// loaded, a plug-in or class that needs a newer program (<see cref="MinTelviRixVersionAttribute"/>)
    /// and a measurement that cannot be made are left out, and <see cref="Exceptions"/> tells which
    /// and why; the program shows that as a warning once it has started.
    /// <para>The folder is read the first time one of the members is asked for.</para>
    /// </summary>
    public static class CustomProcessingManager
    {
        /// <summary>The folder beside the program that holds the plug-ins.</summary>
        public const string FolderName = "CustomProcessing";

        private static readonly object Sync = new object();
        private static Plugins _plugins;

        /// <summary>What went wrong while reading the plug-ins, one block per DLL; empty when nothing did.</summary>
        public static string Exceptions
        {
            get { return Loaded.Exceptions; }
        }

        /// <summary>The custom measurements of the plug-ins, in the order they were found.</summary>
        public static IEnumerable<CustomMeasurementInfo> CustomMeasurements
        {
            get { return Loaded.Measurements; }
        }

        public static bool HasCustomMeasurements
        {
            get { return Loaded.Measurements.Count > 0; }
        }

        /// <summary>
        /// One entry per plug-in for the About box: its file name and version, and the status of
        /// each of its measurements (<see cref="TelviRixCustomMeasurement.StatusMessage"/>).
        /// </summary>
        public static IEnumerable<Tuple<string, string>> AboutInfo
        {
            get { return Loaded.AboutInfo; }
        }

        /// <summary>
        /// Reads the plug-ins of <paramref name="folder"/> in place of those read before; a folder
        /// that does not exist holds none.
        /// </summary>
        public static void Load(string folder)
        {
            var plugins = new Plugins();
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    plugins.Read(file);
            }
            lock (Sync)
                _plugins = plugins;
        }

        private static Plugins Loaded
        {
            get
            {
                lock (Sync)
                {
                    if (_plugins == null)
                    {
                        Assembly program = Assembly.GetEntryAssembly() ?? typeof(CustomProcessingManager).Assembly;
                        Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(program.Location) ?? string.Empty, FolderName));
                    }
                    return _plugins;
                }
            }
        }

        /// <summary>The version of the running program, which a plug-in's MinTelviRixVersion is held against.</summary>
        private static Version ProgramVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? typeof(CustomProcessingManager).Assembly).GetName().Version; }
        }

        private static Version RequiredVersion(MinTelviRixVersionAttribute min)
        {
            return new Version(min.Major, min.Minor, Math.Max(min.Build, 0), Math.Max(min.Revision, 0));
        }

        private sealed class Plugins
        {
            private readonly StringBuilder _exceptions = new StringBuilder();

            public List<CustomMeasurementInfo> Measurements { get; } = new List<CustomMeasurementInfo>();

            public List<Tuple<string, string>> AboutInfo { get; } = new List<Tuple<string, string>>();

            public string Exceptions
            {
                get { return _exceptions.ToString(); }
            }

            public void Read(string file)
            {
                var problems = new List<string>();
                var status = new StringBuilder();
                Assembly assembly;
                Type[] types;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                    CheckVersion(assembly.GetCustomAttribute<MinTelviRixVersionAttribute>());
                    types = assembly.GetExportedTypes();
                }
                catch (Exception ex)
                {
                    Report(file, new[] { Describe(ex) });
                    return;
                }

                foreach (Type type in types.Where(IsMeasurementClass))
                {
                    try
                    {
                        CheckVersion(type.GetCustomAttribute<MinTelviRixVersionAttribute>());
                        using (var measurement = (TelviRixCustomMeasurement)Activator.CreateInstance(type))
                        {
                            Measurements.Add(new CustomMeasurementInfo(type, measurement.Name, measurement.MeasurementGroupName));
                            status.AppendLine(string.IsNullOrEmpty(measurement.StatusMessage)
                                ? measurement.Name
                                : measurement.Name + ": " + measurement.StatusMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        problems.Add(type.FullName + ": " + Describe(ex));
                    }
                }

                if (problems.Count > 0)
                    Report(file, problems);
                if (status.Length > 0)
                {
                    AssemblyName name = assembly.GetName();
                    AboutInfo.Add(Tuple.Create(System.IO.Path.GetFileName(file) + " " + name.Version, status.ToString().TrimEnd()));
                }
            }

            private static bool IsMeasurementClass(Type type)
            {
                return typeof(TelviRixCustomMeasurement).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract
                       && !type.ContainsGenericParameters && type.GetConstructor(Type.EmptyTypes) != null;
            }

            private static void CheckVersion(MinTelviRixVersionAttribute min)
            {
                if (min != null && RequiredVersion(min) > ProgramVersion)
                    throw new NotSupportedException("It needs version " + RequiredVersion(min) + " of the program; this is version " + ProgramVersion + ".");
            }

            private static string Describe(Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                if (ex is ReflectionTypeLoadException load)
                    return string.Join(Environment.NewLine, load.LoaderExceptions.Where(e => e != null).Select(e => e.Message).Distinct());
                return ex.Message;
            }

            private void Report(string file, IEnumerable<string> problems)
            {
                _exceptions.AppendLine(file);
                foreach (string problem in problems)
                    _exceptions.AppendLine(problem);
                _exceptions.AppendLine();
            }
        }
    }
}
