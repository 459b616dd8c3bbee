namespace DalleVex.API;

// Generated Code

using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TraceInfo
{
    internal readonly ITraceInfo Instance;

    internal TraceInfo(ITraceInfo instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets the type of source data that the cursor references.
    /// </summary>
    public SourceDataType DataType { get => Instance.DataType; }

    /// <summary>
    ///  Gets the data index of the source that the cursor references.
    /// </summary>
    public int DataIndex { get => Instance.DataIndex; }

    /// <summary>
    ///  Gets the channel of the source that the cursor references.
    /// </summary>
    public CursorChannelIndex Channel { get => Instance.Channel; }
}
