using System.Runtime.CompilerServices;

// The program's Reports folder (WordExport, the report dialogs) reads this part's resources.
[assembly: InternalsVisibleTo("DalleVex.FenmeVio")]
