using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DalleVex.EDID.Tests")]
