using System.Reflection;
using System.Runtime.InteropServices;

// The splash (SplashViewModel) shows this assembly's version and copyright.
[assembly: AssemblyTitle("DalleVex.Components")]
[assembly: AssemblyCompany("DalleVex")]
[assembly: AssemblyProduct("FenmeVio")]
[assembly: AssemblyCopyright("Copyright © DalleVex 2004")]
[assembly: AssemblyVersion("10.0.0.17")]
[assembly: AssemblyFileVersion("10.0.0.17")]
[assembly: ComVisible(false)]
