using System;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    /// <summary>
    /// Marks a setting of a bench mode measurement that stands on state the bench mode shares with
    /// the signal path setup (the stepped sweep's regulation, channel of interest and external sweep
    /// input), so a change made in bench mode is also seen by the measurements of the project.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class BenchmodeSharedAttribute : Attribute
    {
    }
}
