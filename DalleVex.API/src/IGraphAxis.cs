/*
 * Declares one graph axis: linear or log scaling, range type with minimum, maximum and scrolling
 * range, a title with auto and visibility flags, and a unit picked from a read-only list.
 */
using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IGraphAxis
    {
        bool IsLog { get; set; }
        /// <summary>
        /// Marked obsolete with error set to true, so any use fails to compile; RangeType takes its
        /// place.
        /// </summary>
        [ObsoleteInVersion("4.0")]
        [Obsolete("This property is obsolete.  Use RangeType instead", true)]
        bool AutoScale { get; set; }
        GraphRangeType RangeType { get; set; }
        double Maximum { get; set; }
        double Minimum { get; set; }
        double ScrollingRange { get; set; }
        string Title { get; set; }
        bool AutoTitle { get; set; }
        bool TitleVisible { get; set; }
        string Unit { get; set; }
        string[] UnitList { get; }
    }
}
