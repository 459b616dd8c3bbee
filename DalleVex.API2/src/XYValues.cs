using System.CodeDom.Compiler;

using AP = DalleVex.API;

namespace DalleVex.API
{
[GeneratedCode(
    "API2CodeGen", "1.0.0.0")]
public sealed class XYValues
{
    internal readonly IXYValues Instance;

    internal XYValues(IXYValues instance)
    {
        Instance = instance;
    }

    public int ChannelCountLeft
    {
        get { return Instance.ChannelCountLeft; }
    }

    public int ChannelCountRight
    {
        get { return Instance.ChannelCountRight; }
    }

    public bool HasRightAxisData
    {
        get { return Instance.HasRightAxisData; }
    }

    public double[] GetXValues(int ch, VerticalAxis axis)
    {
        return Instance.GetXValues(ch, axis);
    }

    public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
    {
        return Instance.GetXValues(ch, axis);
    }

    public double[] GetXValues(int ch, string xUnit, VerticalAxis axis)
    {
        return Instance.GetXValues(ch, xUnit, axis);
    }

    public double[] GetXValues(InputChannelIndex ch, string xUnit, VerticalAxis axis)
    {
        return Instance.GetXValues(ch, xUnit, axis);
    }

    public string[] GetXText(int ch, VerticalAxis axis)
    {
        return Instance.GetXText(ch, axis);
    }

    public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
    {
        return Instance.GetXText(ch, axis);
    }

    public string[] GetXText(int ch, string xUnit, VerticalAxis axis)
    {
        return Instance.GetXText(ch, xUnit, axis);
    }

    public string[] GetXText(InputChannelIndex ch, string xUnit, VerticalAxis axis)
    {
        return Instance.GetXText(ch, xUnit, axis);
    }

    public double[] GetYValues(int ch, VerticalAxis axis)
    {
        return Instance.GetYValues(ch, axis);
    }

    public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
    {
        return Instance.GetYValues(ch, axis);
    }

    public double[] GetYValues(int ch, string yUnit, VerticalAxis axis)
    {
        return Instance.GetYValues(ch, yUnit, axis);
    }

    public double[] GetYValues(InputChannelIndex ch, string yUnit, VerticalAxis axis)
    {
        return Instance.GetYValues(ch, yUnit, axis);
    }

    public string[] GetYText(int ch, VerticalAxis axis)
    {
        return Instance.GetYText(ch, axis);
    }

    public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
    {
        return Instance.GetYText(ch, axis);
    }

    public string[] GetYText(int ch, string yUnit, VerticalAxis axis)
    {
        return Instance.GetYText(ch, yUnit, axis);
    }

    public string[] GetYText(InputChannelIndex ch, string yUnit, VerticalAxis axis)
    {
        return Instance.GetYText(ch, yUnit, axis);
    }

    public TimeoutData GetTimeoutData(int ch, VerticalAxis axis)
    {
        return new TimeoutData(Instance.GetTimeoutData(ch, axis));
    }
}   // XYValues
}
