namespace DalleVex.API
{
    /// <summary>
    /// Timeout data interface.
    /// </summary>
    public interface ITimeoutData
    {
        /// <summary>
        /// Gets the array of x values.
        /// </summary>
        /// <returns></returns>
        double[] GetXValues();

        /// <summary>
        /// Gets the array of x values.
        /// </summary>
        /// <param name="xUnit">Unit of x values.</param>
        /// <returns></returns>
        double[] GetXValues(string xUnit);

        /// <summary>
        /// Gets the array of x text.
        /// </summary>
        /// <returns></returns>
        string[] GetXText();

        /// <summary>
        /// Gets the array of x text.
        /// </summary>
        /// <param name="xUnit">Unit of x values.</param>
        /// <returns></returns>
        string[] GetXText(string xUnit);

        /// <summary>
        /// Gets the array of y values.
        /// </summary>
        /// <returns></returns>
        double[] GetYValues();

        /// <summary>
        /// Gets the array of y values.
        /// </summary>
        /// <param name="yUnit">Unit of y values.</param>
        /// <returns></returns>
        double[] GetYValues(string yUnit);

        /// <summary>
        /// Gets the array of y text.
        /// </summary>
        /// <returns></returns>
        string[] GetYText();

        /// <summary>
        /// Gets the array of y text.
        /// </summary>
        /// <param name="yUnit">Unit of y values.</param>
        /// <returns></returns>
        string[] GetYText(string yUnit);
    }
}
