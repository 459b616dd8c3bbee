using System.CodeDom.Compiler;

using AP = DalleVex.API;

namespace DalleVex.API
{
[GeneratedCode(
    "API2CodeGen", "1.0.0.0")]
public sealed class XYLevelAndDistortionDataTrace
{
    internal readonly IXYLevelAndDistortionDataTrace Instance;

    internal XYLevelAndDistortionDataTrace(IXYLevelAndDistortionDataTrace instance)
    {
        Instance = instance;
    }

    public void SelectHarmonic(DistortionHarmonicIndex harmIndex, bool selected)
    {
        Instance.SelectHarmonic(harmIndex, selected);
    }

    public void SelectHarmonic(int harmIndex, bool selected)
    {
        Instance.SelectHarmonic(harmIndex, selected);
    }

    public bool IsHarmonicSelected(DistortionHarmonicIndex harmIndex)
    {
        return Instance.IsHarmonicSelected(harmIndex);
    }

    public bool IsHarmonicSelected(int harmIndex)
    {
        return Instance.IsHarmonicSelected(harmIndex);
    }


    // Members from IXYDataTrace:

    public XYDataSetType DataSetType
    {
        get { return ((IXYDataTrace)this.Instance).DataSetType; }
        set { ((IXYDataTrace)this.Instance).DataSetType = value; }
    }

    public int SourceDataSet
    {
        get { return ((IXYDataTrace)this.Instance).SourceDataSet; }
        set { ((IXYDataTrace)this.Instance).SourceDataSet = value; }
    }

    public SourceDataType SourceDataSetType
    {
        get { return ((IXYDataTrace)this.Instance).SourceDataSetType; }
        set { ((IXYDataTrace)this.Instance).SourceDataSetType = value; }
    }

    public bool AllChannels
    {
        get { return ((IXYDataTrace)this.Instance).AllChannels; }
        set { ((IXYDataTrace)this.Instance).AllChannels = value; }
    }

    public void SelectChannel(InputChannelIndex ch, bool selected)
    {
        ((IXYDataTrace)this.Instance).SelectChannel(ch, selected);
    }

    public void SelectChannel(int ch, bool selected)
    {
        ((IXYDataTrace)this.Instance).SelectChannel(ch, selected);
    }

    public bool IsChannelSelected(InputChannelIndex ch)
    {
        return ((IXYDataTrace)this.Instance).IsChannelSelected(ch);
    }

    public bool IsChannelSelected(int ch)
    {
        return ((IXYDataTrace)this.Instance).IsChannelSelected(ch);
    }


    // Members from IDerivedDataTrace:

    public string Name
    {
        get { return ((IDerivedDataTrace)this.Instance).Name; }
        set { ((IDerivedDataTrace)this.Instance).Name = value; }
    }

    public void Delete()
    {
        ((IDerivedDataTrace)this.Instance).Delete();
    }
}   // XYLevelAndDistortionDataTrace


[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class XYLevelAndDistortionDataTraceCollection : System.Collections.IEnumerable
{
    internal readonly IXYLevelAndDistortionDataTraceCollection Instance;

    internal XYLevelAndDistortionDataTraceCollection(IXYLevelAndDistortionDataTraceCollection instance)
    {
        Instance = instance;
    }

    public XYLevelAndDistortionDataTrace this[int index]
    {
        get { return new XYLevelAndDistortionDataTrace(Instance[index]); }
    }

    public XYLevelAndDistortionDataTrace Add()
    {
        return new XYLevelAndDistortionDataTrace(Instance.Add());
    }

    public int Count
    {
        get { return ((IDerivedDataTraceCollection)this.Instance).Count; }
    }

    public void Remove(int index)
    {
        ((IDerivedDataTraceCollection)this.Instance).Remove(index);
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
        for (int i = 0; i < Count; i++)
            yield return this[i];
    }
}   // XYLevelAndDistortionDataTraceCollection
}
