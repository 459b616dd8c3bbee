using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's mark of a module initializer, which net48 does not declare.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace DalleVex.FenmeVio.Tests
{
    internal static class OwnApplicationData
    {
        /// <summary>
        /// Before any test, the program's scratch packages and preferences are sent to this run's
        /// own folder (Mono reads it as the user's application data), not the user's, which test
        /// runs of other clones share: each new project deletes the scratch packages there and
        /// takes the first free name.
        /// </summary>
        [ModuleInitializer]
        internal static void Use() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"));
    }
}
