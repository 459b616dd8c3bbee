using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYDataTrace
    {
        internal readonly IXYDataTrace Instance;

        internal XYDataTrace(IXYDataTrace instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Defines whether to use the specified data set index, as found in <see cref="IGraphXYData"/>.<see cref="IGraphXYData"/>.<see cref="GetDataType"/>() and <see cref="IGraphXYData"/>.<see cref="GetDataIndex"/>(), or to use the <see cref="SourceDataSet"/> and <see cref="SourceDataSetType"/> properties.
        /// </summary>
        public DalleVex.API.XYDataSetType DataSetType
        {
            get
            {
                return this.Instance.DataSetType;
            }
            set
            {
                this.Instance.DataSetType = value;
            }
        }
        /// <summary>
        /// Specifies the XY data set containing the data to trace if <see cref="DataSetType"/> is set to <see cref="DalleVex.API.XYDataSetType.SpecifiedSourceData"/>.
        /// </summary>
        public int SourceDataSet
        {
            get
            {
                return this.Instance.SourceDataSet;
            }
            set
            {
                this.Instance.SourceDataSet = value;
            }
        }
        /// <summary>
        /// Specifies the data type of the data set containing the data to trace if <see cref="DataSetType"/> is set to <see cref="DalleVex.API.XYDataSetType.SpecifiedSourceData"/>.
        /// </summary>
        public SourceDataType SourceDataSetType
        {
            get
            {
                return this.Instance.SourceDataSetType;
            }
            set
            {
                this.Instance.SourceDataSetType = value;
            }
        }
        /// <summary>
        /// Specifies whether all channels are enabled.
        /// </summary>
        public bool AllChannels
        {
            get
            {
                return this.Instance.AllChannels;
            }
            set
            {
                this.Instance.AllChannels = value;
            }
        }

        /// <summary>
        /// Select the corresponding data series from each active <see cref="IGraphXYData"/>.<see cref="IGraphXYData.ClearData"/>(int) slot to display on the graph.
        /// </summary>
        /// <param name="ch">The <see cref="InputChannelIndex"/> of the channel to show or hide on the graph.</param>
        /// <param name="selected">True to select the channel, so that it displays on the graph; False to hide it.</param>
        public void SelectChannel(InputChannelIndex ch, bool selected)
        {
            this.Instance.SelectChannel(ch, selected);
        }
        /// <summary>
        /// Select the corresponding data series from each active <see cref="IGraphXYData"/>.<see cref="IGraphXYData.ClearData"/>(int) slot to display on the graph.
        /// </summary>
        /// <param name="ch">The 0-based index of the channel to show or hide on the graph.</param>
        /// <param name="selected">True to select the channel, so that it displays on the graph; False to hide it.</param>
        public void SelectChannel(int ch, bool selected)
        {
            this.Instance.SelectChannel(ch, selected);
        }
        /// <summary>
        /// Returns whether a channel has been selected to show on the graph.
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public bool IsChannelSelected(InputChannelIndex ch)
        {
            return this.Instance.IsChannelSelected(ch);
        }
        /// <summary>
        /// Returns whether a channel has been selected to show on the graph.
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public bool IsChannelSelected(int ch)
        {
            return this.Instance.IsChannelSelected(ch);
        }

        /// <summary>
        /// Reports the read only name of the trace object as seen in the Output List.
        /// </summary>
        public string Name
        {
            get
            {
                return ((IDerivedDataTrace)this.Instance).Name;
            }
            set
            {
                ((IDerivedDataTrace)this.Instance).Name = value;
            }
        }

        /// <summary>
        /// Deletes the trace.
        /// </summary>
        public void Delete()
        {
            ((IDerivedDataTrace)this.Instance).Delete();
        }
    }
}
