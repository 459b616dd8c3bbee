/*
 * One limit that holds a value per channel. Values are set and read by int or InputChannelIndex,
 * with or without a unit string, and pass results are given both overall and per channel.
 */
namespace DalleVex.API
{
    public interface IMeterLimit
    {
        double[] GetValues();
        double[] GetValues(string unit);
        double GetValue(InputChannelIndex ch, string unit);
        double GetValue(int ch, string unit);
        void SetValue(InputChannelIndex ch, double limit, string unit);
        void SetValue(int ch, double limit, string unit);
        /// <summary>
        /// These overloads take no unit argument, unlike the two above.
        /// </summary>
        void SetValue(InputChannelIndex ch, double limit);
        void SetValue(int ch, double limit);
        string[] GetText();
        string[] GetText(string unit);
        string GetText(InputChannelIndex ch, string unit);
        string GetText(int ch, string unit);
        /// <summary>
        /// Pass result for a single channel; PassedLimitCheck gives the result without naming a
        /// channel.
        /// </summary>
        bool PassedLimitCheckOnChannel(InputChannelIndex ch);
        bool PassedLimitCheck { get; }
        bool Enabled { get; set; }
        int Count { get; }
        void Clear();
    }
}
