using System;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Facade
{
    /// <summary>What the program hands the engine at start, for the kinds that need the user interface or the file readers of the user model.</summary>
    public sealed partial class OmManager
    {
        /// <summary>Reads the units of an EQ file's two columns.</summary>
        public delegate void ParseEqFileUnitsHandler(string fileName, out string xUnit, out string yUnit);

        /// <summary>Brings the program's window to the front (after a prompt of the sequence).</summary>
        public static Action ForceFocusAction { get; set; }

        /// <summary>Reads an X/Y data file; the callback checks what was read before it is used.</summary>
        public static Func<string, Action<ImportDataResult>, ImportDataResult> ImportXyDataFile { get; set; }

        public static ParseEqFileUnitsHandler ParseEqFileUnits { get; set; }

        /// <summary>Runs an action on the user interface's thread and waits for it; on that thread it runs at once.</summary>
        public void DoActionOnUiThread(Action action)
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(action));
        }
    }
}
