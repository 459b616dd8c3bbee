using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface provides the necessary properties and methods to import data to the dataset of a graph.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class XYGraphDataImport
    {
#region Properties
        /// <summary>
        /// Holds the import interface that every member forwards to. It is set only in the
        /// constructor.
        /// </summary>
        internal IXYGraphDataImport Instance { get; private set; }
#endregion

        /// <summary>
        /// Create an instance of the class that wraps an IXYGraphDataImport.
        /// </summary>
        internal XYGraphDataImport(IXYGraphDataImport instance)
        {
            // A null instance is not rejected here, so it fails on the first call.
            Instance = instance;
        }

        /// <summary>
        /// Creates an XY import data object for specifying arbitrary data.<para/>
        /// The xUnit and yUnit parameters define the units for which the data is to be defined in.
        /// </summary>
        /// <param name="xUnit">The unit to set the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to set the Y data with. Specify an empty string to get the current unit.</param>
        /// <returns>An XY import data object.</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The units fix how the data added to the returned object is read.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports an array of data to the dataset.<para/>
        /// NOTE: This method clears any existing data in the graph and clears any added functions (ex: Add Virtual Curve or Add Notch to graph).
        /// </summary>
        /// <param name="importData">Data object containing XY data.</param>
        public void ImportData(XYImportData importData)
        {
            // Importing replaces the existing data and removes added functions, so build the data
            // object completely before this call. The unwrapped Instance is passed on, so a null
            // importData throws NullReferenceException here.
            Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports an XY data file of type <see cref="XYDataFileType.CSV"/> or <see cref="XYDataFileType.AP1"/> to the graph.<para/>
        /// NOTE: This method clears any existing data in the graph and clears any added functions (ex: Add Virtual Curve or Add Notch to graph).
        /// </summary>
        /// <param name="fileName">The complete file path and name of the file to import.</param>
        /// <param name="axis">The axis that data will be imported to.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // Loading from a file also clears the existing data and the added functions.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
