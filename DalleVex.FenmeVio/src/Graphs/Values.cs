namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// Simple class for X & Y values.
    /// </summary>
    internal class Values
    {
        /// <summary>
        /// No checks are made; X and Y may be null or differ in length.
        /// </summary>
        public double[] X { get; set; }
        public double[] Y { get; set; }

        public Values(double[] x, double[] y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
