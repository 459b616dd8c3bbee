using System;
namespace DalleVex.API
{    
    /// <summary>
    /// XY chart data trace representation.
    /// </summary>
    public interface IXYDataTrace : IDerivedDataTrace
    {
        /// <summary>
        /// Type of XY Data set.
        /// </summary>
        XYDataSetType DataSetType
        {
            get;
            // A plain setting with no range enforced by this interface.
            set;
        }


        /// <summary>
        /// Used together with SourceDataSetType to pick the source data.
        /// </summary>
        int SourceDataSet
        {
            get;
            set;
        }

        /// <summary>
        /// Used together with SourceDataSet.
        /// </summary>
        SourceDataType SourceDataSetType
        {
            get;
            set;
        }

        /// <summary>
        /// Automatically plot all existing data sets.
        /// </summary>
        bool AllChannels
        {
            // When true, every existing data set is plotted.
            get;
            set;
        }

        /// <summary>
        /// The int and InputChannelIndex overloads select the same channels in two forms.
        /// </summary>
        void SelectChannel(InputChannelIndex ch, bool selected);
        void SelectChannel(int ch, bool selected);
        /// <summary>
        /// Reports what SelectChannel last set for the channel.
        /// </summary>
        bool IsChannelSelected(InputChannelIndex ch);
        bool IsChannelSelected(int ch);
    }
}
