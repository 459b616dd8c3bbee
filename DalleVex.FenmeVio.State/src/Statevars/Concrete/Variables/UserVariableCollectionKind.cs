using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The variables of the project. A text refers to a variable as $(Name) (or ${Name}); on
    /// expansion the reference gives way to the variable's value. Variables are, in the order they
    /// are looked up: the user's own (this list), the system variables (<see cref="SystemVariables"/>),
    /// the measurement variables of the shown measurement and, for paths, the environment variables
    /// and the special folders (e.g. $(MyDocuments)). A reference to no variable stays as written.
    /// </summary>
    public class UserVariableCollectionKind : ListKind<UserVariableKind>, INotifyCollectionChanged
    {
        private static readonly Regex Reference = new Regex(@"\$(?:\((?<name>[^()]+)\)|\{(?<name>[^{}]+)\})", RegexOptions.Compiled);
        private static readonly Regex ValidName = new Regex(@"^[A-Za-z0-9_]+$", RegexOptions.Compiled);

        private Func<string> _projectDirLookup;

        public UserVariableCollectionKind()
            : base("UserVariables", name => new UserVariableKind())
        {
            DeviceId = Add(new StringKind("DeviceId"));
            ListChanged += (sender, e) => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>The element name the project file has for it.</summary>
        public override string XmlTag
        {
            get { return "UserVariables"; }
        }

        /// <summary>The variables the program itself defines.</summary>
        public static string[] SystemVariables { get; } = { "DeviceId", "ProjectDir", "Date", "Time" };

        /// <summary>The variables of the measurement that is shown.</summary>
        private static readonly string[] MeasurementVariables = { "SignalPath", "Measurement" };

        /// <summary>The id of the device under test, as the operator entered it (system variable DeviceId).</summary>
        public StringKind DeviceId { get; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count
        {
            get { return Length; }
        }

        /// <summary>Gives the folder of the project file for $(ProjectDir); it is asked each time, as the project may be saved elsewhere.</summary>
        public void SetProjectDirLookup(Func<string> lookup)
        {
            _projectDirLookup = lookup;
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        public bool IsUserVariable(string name)
        {
            return Contains(name);
        }

        /// <summary>The names of the user's variables.</summary>
        public string[] GetUserVariables()
        {
            return Items.Select(v => v.Name.Value).ToArray();
        }

        /// <summary>
        /// Adds a user variable with an empty value. The name must be made of letters, digits and
        /// "_", and no other variable (user, system or environment) may have it.
        /// </summary>
        public UserVariableKind Add(string name)
        {
            if (string.IsNullOrEmpty(name) || !ValidName.IsMatch(name))
                throw ApiExtensions.MakeException(APError.InvalidCharacterInVariableName);
            if (Contains(name) || SystemVariables.Contains(name, StringComparer.OrdinalIgnoreCase))
                throw ApiExtensions.MakeException(APError.VariableAlreadyExists);
            if (Environment.GetEnvironmentVariable(name) != null)
                throw ApiExtensions.MakeException(APError.VariableNameConflictsWithEnvironmentVariable);
            var variable = new UserVariableKind(name);
            Add(variable);
            return variable;
        }

        public void DeleteUserVariable(string name)
        {
            UserVariableKind variable = Find(name) ?? throw ApiExtensions.MakeException(APError.UserVariableDoesNotExist);
            Remove(variable);
        }

        /// <summary>Whether a prompt of the sequence shows the variable or takes its value from the operator.</summary>
        public bool IsVariableUsedInPrompts(string name)
        {
            CoronaKind root = this.FindAncestorOf<CoronaKind>();
            if (root == null)
                return false;
            return root.ScalarDescendants
                .OfType<StringKind>()
                .Where(s => s.FindAncestorOf<PromptStepKindBase>() != null)
                .Any(s => string.Equals(s.Value, name, StringComparison.OrdinalIgnoreCase) || References(s.Value).Contains(name, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The value of a system variable; an unknown name gives null, or throws when <paramref name="throwIfUnknown"/>.</summary>
        public string GetTelviRixSystemVariable(string name, bool throwIfUnknown = true)
        {
            switch (SystemVariables.FirstOrDefault(v => string.Equals(v, name, StringComparison.OrdinalIgnoreCase)))
            {
                case "DeviceId":
                    return DeviceId.Value;
                case "ProjectDir":
                    return _projectDirLookup?.Invoke() ?? string.Empty;
                case "Date":
                    return DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case "Time":
                    return DateTime.Now.ToString("HH-mm-ss", CultureInfo.InvariantCulture);
                default:
                    if (throwIfUnknown)
                        throw ApiExtensions.MakeException(APError.VariableNotDefined);
                    return null;
            }
        }

        public string[] GetMeasurementVariables()
        {
            return MeasurementVariables.ToArray();
        }

        /// <summary>The value of a measurement variable for the measurement that is shown, or null.</summary>
        public string GetMeasurementVariable(string name)
        {
            MeasurementContextKind context = this.FindAncestorOf<CoronaKind>()?.CurrentContextRecord.Value;
            if (context == null)
                return null;
            if (string.Equals(name, "SignalPath", StringComparison.OrdinalIgnoreCase))
                return context.SignalPath?.Name.Value;
            if (string.Equals(name, "Measurement", StringComparison.OrdinalIgnoreCase))
                return context.Name.Value;
            return null;
        }

        public string[] GetEnvironmentVariables()
        {
            return Environment.GetEnvironmentVariables().Keys.Cast<string>().OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public string GetEnvironmentVariable(string name)
        {
            return Environment.GetEnvironmentVariable(name);
        }

        public string GetSystemFolder(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        /// <summary>
        /// The text with each reference to a known variable replaced by its value. With
        /// <paramref name="includeEnvironment"/>, environment variables and special folders count too.
        /// </summary>
        public string Expand(string input, bool includeEnvironment)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            return Reference.Replace(input, match => Lookup(match.Groups["name"].Value.Trim(), includeEnvironment) ?? match.Value);
        }

        /// <summary>The text with each variable reference shown as the variable's name (a column header for exported values).</summary>
        public static string FormatForExport(string input)
        {
            return string.IsNullOrEmpty(input) ? input : Reference.Replace(input, match => match.Groups["name"].Value.Trim());
        }

        /// <summary>The names a text refers to.</summary>
        public static IEnumerable<string> References(string input)
        {
            if (string.IsNullOrEmpty(input))
                return Enumerable.Empty<string>();
            return Reference.Matches(input).Cast<Match>().Select(m => m.Groups["name"].Value.Trim());
        }

        private string Lookup(string name, bool includeEnvironment)
        {
            UserVariableKind user = Find(name);
            if (user != null)
                return user.Value.Value;
            string value = GetTelviRixSystemVariable(name, false);
            if (value != null)
                return value;
            if (MeasurementVariables.Contains(name, StringComparer.OrdinalIgnoreCase))
                return GetMeasurementVariable(name);
            if (!includeEnvironment)
                return null;
            value = Environment.GetEnvironmentVariable(name);
            if (value != null)
                return value;
            if (Enum.TryParse(name, true, out Environment.SpecialFolder folder) && Enum.IsDefined(typeof(Environment.SpecialFolder), folder))
                return Environment.GetFolderPath(folder);
            return null;
        }

        private UserVariableKind Find(string name)
        {
            return Items.FirstOrDefault(v => string.Equals(v.Name.Value, name, StringComparison.OrdinalIgnoreCase));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CollectionChanged = null;
            base.Dispose(disposing);
        }
    }
}
