namespace DalleVex.Processing.Vector
{
    /// <summary>Which values of an XY data array an operation works on.</summary>
    public enum UnitWrapperChoiceXY
    {
        X,
        Y,
    }
}
