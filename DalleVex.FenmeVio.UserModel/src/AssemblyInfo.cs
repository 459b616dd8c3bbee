using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

[assembly: AssemblyTitle("DalleVex.FenmeVio.UserModel")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("DalleVex")]
[assembly: AssemblyProduct("DalleVex.FenmeVio.ExternalUserModel")]
[assembly: AssemblyCopyright("Copyright Â© DalleVex 2004")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]        
[assembly: AssemblyVersion("10.0.0.17")]
[assembly: AssemblyFileVersion("10.0.0.17")]

// Setting ComVisible to false makes the types in this assembly not visible
// to COM components.  If you need to access a type in this assembly from
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]
