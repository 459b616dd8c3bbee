using System.Runtime.CompilerServices;

// The tests build the output settings view model as the signal path setup view model does (its constructor is internal).
[assembly: InternalsVisibleTo("FenmeVio.UiModel.Tests")]
