/*
 * Maps a zero-based monitor input index to its API input selection.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    static class SignalMonitorExtensions
    {
        /// <summary>
        /// Only 0 and 1 are supported; any other index, e.g. 2 or -1, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static TelviRixInputSelection GetInputSelection(this int inputIndex)
        {
            switch (inputIndex)
            {
                case 0:
                    return TelviRixInputSelection.Input1;
                case 1:
                    return TelviRixInputSelection.Input2;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
