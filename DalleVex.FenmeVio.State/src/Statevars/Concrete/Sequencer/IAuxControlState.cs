using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The state each aux control line must have for a GPI reading to match (a sequence's aux
    /// in start settings, the completed dialog's close settings): On for a set bit, Off for a
    /// clear one, any other state for a line that is not looked at.
    /// </summary>
    public interface IAuxControlState
    {
        AuxControlState GetState(int bit);
    }

    public static class AuxControlExtensions
    {
        private const int LineCount = 8;

        /// <summary>
        /// Calls <paramref name="function"/> when <paramref name="gpiReading"/> matches every line
        /// that <paramref name="state"/> looks at, and says whether it did. A state that looks at no
        /// line matches no reading, so a setting left at don't-care never fires.
        /// </summary>
        public static bool CallFunctionOnGpiReading(this IAuxControlState state, Action function, byte gpiReading)
        {
            bool anyLine = false;
            for (int bit = 0; bit < LineCount; bit++)
            {
                bool set = (gpiReading & (1 << bit)) != 0;
                switch (state.GetState(bit))
                {
                    case AuxControlState.On:
                    case AuxControlState.High:
                        if (!set)
                            return false;
                        anyLine = true;
                        break;
                    case AuxControlState.Off:
                    case AuxControlState.Low:
                        if (set)
                            return false;
                        anyLine = true;
                        break;
                }
            }
            if (anyLine)
            {
                function();
            }
            return anyLine;
        }
    }
}
