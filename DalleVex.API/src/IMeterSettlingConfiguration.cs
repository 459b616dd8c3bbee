/*
 * An indexed list of pairs, each an input and a settling meter type. Add stores a pair, Contains
 * tests for one, and GetInput and GetMeterType read the two halves at the same index.
 */
namespace DalleVex.API
{
    public interface IMeterSettlingConfiguration
    {
        void Add(TelviRixInputSelection input, SettlingMeterType meterType);
        bool Contains(TelviRixInputSelection input, SettlingMeterType meterType);
        int Count { get; }
        TelviRixInputSelection GetInput(int index);
        SettlingMeterType GetMeterType(int index);
    }
}
