using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("APIBrowser.Tests")]
