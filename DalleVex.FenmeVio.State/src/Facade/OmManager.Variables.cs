using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>
        /// The text with each reference to a known variable ($(Name) or ${Name}) replaced by the
        /// variable's value; references to no variable stay as written. With
        /// <paramref name="includeEnvironment"/> (paths), environment variables and special
        /// folders count too.
        /// </summary>
        public string ExpandVariableString(string input, bool includeEnvironment = false)
        {
            return Statebase.UserVariables.Expand(input, includeEnvironment);
        }

        /// <summary>The text with each variable reference shown as the variable's name, for the header of exported values.</summary>
        public string FormatVariableStringForExport(string input)
        {
            return UserVariableCollectionKind.FormatForExport(input);
        }
    }
}
