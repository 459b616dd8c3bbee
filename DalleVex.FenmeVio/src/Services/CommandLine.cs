using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.AppServices;

namespace DalleVex.FenmeVio.Services
{
    /// <summary>
    /// The options the program can be started with. The command line names them as they stand
    /// here, after a dash, in any letter case (-NOSTART, -nostart).
    /// </summary>
    public enum CommandLineOption
    {
        // Start and window
        NOSTART,                // started by an API client: no splash, no prompts, a tray icon to close it
        SECONDINST,             // a second instance beside the first (second device, own port)
        INVISIBLE,              // the main window stays hidden
        SuppressWindow,
        OffscreenStartup,       // the main window opens off the screen
        WindowSize,             // -WindowSize=WIDTHxHEIGHT: a fixed window size
        HIDE_TITLE_UID,
        TelvirixApp,
        Silent,                 // no beta warnings
        RUN,                    // open the startup project and run it
        StartAddin,             // -StartAddin[=NAME]: start an add-in once loaded
        LaunchTestMode,
        ConversionMessage,      // no message after a project was converted
        LimitVisualOptions,
        HELPCONTEXT,            // the help shows its context ids
        ADVANCED,               // store the operating mode
        BASIC,
        // Device and demo mode
        FORCE_DEMO,             // -FORCE_DEMO[=MODEL[,VERSION]]: demo mode without looking for a device
        LINE_IN,
        DLLADVISOR,
        DssConnect,
        NO_FIRMWARE_UPDATE,     // no firmware download when the device's firmware differs
        BOOTZERO,
        SWAP_INSTRUMENTS,
        POWERPCTESTS,
        VERSION0,
        NO_DSP511FIRMWARE,
        NO_DSP515FIRMWARE,
        NO_SWITCHER,
        NO_APIB,
        FACTORYMODE,
        DEBUGGING,
        NOPDMCLKLIMITS,
        IGNOREB4SG,
        IGNORE_CAL,
        NoBluetooth,
        NoVidere2,
        UpdateAzul3,
        BLUETOOTH_DEBUG,
        BLUETOOTH_PTS,
        BYPASS_BLUETOOTH_INIT,
        ALLOW_AAC_OVER_DIGITAL,
        // Processing
        FULLFREQRESP,
        DISK_CACHE,
        SECOND_DUT_DELAY,
        MKL_MULTITHREADING,
    }

    /// <summary>
    /// The program's command line: options (-NAME, or -NAME=VALUE / -NAME:VALUE for one that takes a
    /// value) and at most one other word, the project to open at start (a file opened from the
    /// shell). What cannot be read is gathered in <see cref="ErrorMessages"/>, which Program.Main
    /// shows before it stops.
    /// </summary>
    public static class CommandLine
    {
        private static readonly Dictionary<string, CommandLineOption> OptionNames =
            Enum.GetValues(typeof(CommandLineOption)).Cast<CommandLineOption>()
                .ToDictionary(o => o.ToString(), StringComparer.OrdinalIgnoreCase);

        private static Dictionary<CommandLineOption, string> _options;

        static CommandLine()
        {
            Parse(Environment.GetCommandLineArgs().Skip(1));
        }

        /// <summary>The project file given on the command line; empty when none.</summary>
        public static string StartupProject { get; private set; }

        /// <summary>One line for each word that could not be read; null when all were read.</summary>
        public static string ErrorMessages { get; private set; }

        /// <summary>Reads the words of a command line (without the program's own name).</summary>
        internal static void Parse(IEnumerable<string> args)
        {
            var options = new Dictionary<CommandLineOption, string>();
            var errors = new List<string>();
            string project = string.Empty;

            foreach (string arg in args.Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()))
            {
                if (!arg.StartsWith("-"))
                {
                    if (project.Length > 0)
                    {
                        errors.Add(string.Format("Only one project can be opened at start: \"{0}\" and \"{1}\".", project, arg));
                    }
                    else
                    {
                        project = arg;
                    }
                    continue;
                }

                string word = arg.Substring(1);
                int valueAt = word.IndexOfAny(new[] { '=', ':' });
                string name = valueAt < 0 ? word : word.Substring(0, valueAt);
                string value = valueAt < 0 ? string.Empty : word.Substring(valueAt + 1);
                if (OptionNames.TryGetValue(name, out CommandLineOption option))
                {
                    options[option] = value;
                }
                else
                {
                    errors.Add(string.Format("Unknown command line option: {0}", arg));
                }
            }

            if (options.TryGetValue(CommandLineOption.FORCE_DEMO, out string demo) && demo.Length > 0
                && !TryParseDemoModel(demo, out _, out _))
            {
                errors.Add(string.Format("-FORCE_DEMO names no hardware model and version: {0} (models: {1})",
                    demo, string.Join(", ", Enum.GetNames(typeof(HwModel)))));
            }

            _options = options;
            StartupProject = project;
            ErrorMessages = errors.Count == 0 ? null : string.Join(Environment.NewLine, errors);
        }

        public static bool ParameterExists(CommandLineOption option)
        {
            return _options.ContainsKey(option);
        }

        /// <summary>
        /// The value given with an option: false when the option is not on the command line, true
        /// with an empty value when it stands without one.
        /// </summary>
        public static bool GetCommandLineOptionArg(CommandLineOption option, out string arg)
        {
            return _options.TryGetValue(option, out arg);
        }

        /// <summary>
        /// The hardware model that demo mode runs as: the one -FORCE_DEMO names, else the one last
        /// chosen in the demo mode prompt, else the AP2722. The version of the main module comes
        /// after a comma (-FORCE_DEMO=TelviRix555,2), 0 (the current one) by default.
        /// </summary>
        public static HwModel GetDemoModeHw(out int solexVersion)
        {
            if (GetCommandLineOptionArg(CommandLineOption.FORCE_DEMO, out string demo) && demo.Length > 0
                && TryParseDemoModel(demo, out HwModel model, out solexVersion))
            {
                return model;
            }
            solexVersion = 0;
            if (SystemPreferences.Instance.HasPreference("DemoModeHw")
                && Enum.TryParse(SystemPreferences.Instance.GetPreferenceValue("DemoModeHw"), out HwModel chosen))
            {
                return chosen;
            }
            return HwModel.AP2722;
        }

        private static bool TryParseDemoModel(string value, out HwModel model, out int solexVersion)
        {
            string[] parts = value.Split(',');
            model = HwModel.AP2722;
            solexVersion = 0;
            return parts.Length <= 2
                   && Enum.GetNames(typeof(HwModel)).Contains(parts[0].Trim(), StringComparer.OrdinalIgnoreCase)
                   && Enum.TryParse(parts[0].Trim(), true, out model)
                   && (parts.Length == 1 || (int.TryParse(parts[1].Trim(), out solexVersion) && solexVersion >= 0));
        }
    }
}
