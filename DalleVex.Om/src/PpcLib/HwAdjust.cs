namespace DalleVex.Om.PpcLib
{
    /// <summary>The instrument's adjustment (calibration) store.</summary>
    public class HwAdjust
    {
        public HwAdjust(bool canSave)
        {
            CanSave = canSave;
        }

        /// <summary>Whether a new adjustment may be stored on the instrument (its calibration jumper is set).</summary>
        public bool CanSave { get; }
    }
}
