using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;

using AP = DalleVex.API;

namespace DalleVex.API
{
[GeneratedCode(
    "API2CodeGen", "1.0.0.0")]
public sealed class XYTraceStyleCollection
{
    internal readonly IXYTraceStyleCollection Instance;

    internal XYTraceStyleCollection(IXYTraceStyleCollection instance)
    {
        Instance = instance;
    }

    public int Count
    {
        get { return Instance.Count; }
    }

    public Color GetColor(int traceIndex)
    {
        return Instance.GetColor(traceIndex);
    }

    public void SetColor(int traceIndex, Color color)
    {
        Instance.SetColor(traceIndex, color);
    }

    public string GetName(int traceIndex)
    {
        return Instance.GetName(traceIndex);
    }

    public void SetName(int traceIndex, string name)
    {
        Instance.SetName(traceIndex, name);
    }

    public DashStyle GetLineStyle(int traceIndex)
    {
        return Instance.GetLineStyle(traceIndex);
    }

    public void SetLineStyle(int traceIndex, DashStyle lineStyle)
    {
        Instance.SetLineStyle(traceIndex, lineStyle);
    }

    public int GetLineWidth(int traceIndex)
    {
        return Instance.GetLineWidth(traceIndex);
    }

    public void SetLineWidth(int traceIndex, int lineWidth)
    {
        Instance.SetLineWidth(traceIndex, lineWidth);
    }

    public bool GetVisible(int traceIndex)
    {
        return Instance.GetVisible(traceIndex);
    }

    public void SetVisible(int traceIndex, bool visible)
    {
        Instance.SetVisible(traceIndex, visible);
    }

    public void ResetTraceStyle(int traceIndex)
    {
        Instance.ResetTraceStyle(traceIndex);
    }
}   // XYTraceStyleCollection
}
