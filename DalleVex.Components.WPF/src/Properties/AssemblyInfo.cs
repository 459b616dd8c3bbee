using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;

[assembly: AssemblyTitle("DalleVex.Components.WPF")]
[assembly: AssemblyCompany("DalleVex")]
[assembly: AssemblyProduct("FenmeVio")]
[assembly: AssemblyCopyright("Copyright © DalleVex 2004")]
[assembly: AssemblyVersion("10.0.0.17")]
[assembly: AssemblyFileVersion("10.0.0.17")]
[assembly: ComVisible(false)]
// The default looks of this assembly's own controls (CommitCancelWindow) are in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
