using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The program's name and version: the title bar, the About box, the splash and the project file
// association (Application.ProductVersion) read them.
[assembly: AssemblyTitle("DalleVex.FenmeVio")]
[assembly: AssemblyCompany("DalleVex")]
[assembly: AssemblyProduct("FenmeVio")]
[assembly: AssemblyCopyright("Copyright © DalleVex 2004")]
[assembly: AssemblyVersion("10.0.0.17")]
[assembly: AssemblyFileVersion("10.0.0.17")]
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("DalleVex.FenmeVio.Tests")]
