using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XyDataExportSpecification
    {
        internal readonly IXyDataExportSpecification Instance;

        internal XyDataExportSpecification(IXyDataExportSpecification instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets or sets whether to use the full frequency range or to use the specified range (<see cref="From"/> and <see cref="To"/>.
        /// </summary>
        public XyDataRange RangeType
        {
            get
            {
                return this.Instance.RangeType;
            }
            set
            {
                this.Instance.RangeType = value;
            }
        }
        /// <summary>
        /// Instead of <see cref="DataPoints"/>, <see cref="From"/> and <see cref="To"/> can be used and it will include all the data between those two endpoints.
        /// </summary>
        public double From
        {
            get
            {
                return this.Instance.From;
            }
            set
            {
                this.Instance.From = value;
            }
        }
        /// <summary>
        /// Instead of <see cref="DataPoints"/>, <see cref="From"/> and <see cref="To"/> can be used and it will include all the data between those two endpoints.
        /// </summary>
        public double To
        {
            get
            {
                return this.Instance.To;
            }
            set
            {
                this.Instance.To = value;
            }
        }
        /// <summary>
        /// Specifies whether the step size is linear or logorithmic.
        /// </summary>
        public SweepStepType StepType
        {
            get
            {
                return this.Instance.StepType;
            }
            set
            {
                this.Instance.StepType = value;
            }
        }
        /// <summary>
        /// Explicitly lists the data points that are to be exported.  Used with <see cref="XyDataRange"/>.<see cref="XyDataRange"/>.<see cref="Range_Step_Points"/>
        /// </summary>
        public double[] DataPoints
        {
            get
            {
                return this.Instance.DataPoints;
            }
            set
            {
                this.Instance.DataPoints = value;
            }
        }
        /// <summary>
        /// In addition to <see cref="From"/> and <see cref="To"/>, <see cref="NumberOfDataPoints"/> may be used to specify the range.  This is a read/write field that is populated anytime <see cref="DataPoints"/>, <see cref="From"/> or <see cref="To"/> are populated/updated.
        /// </summary>
        public int NumberOfDataPoints
        {
            get
            {
                return this.Instance.NumberOfDataPoints;
            }
            set
            {
                this.Instance.NumberOfDataPoints = value;
            }
        }
        /// <summary>
        /// Reports the unit of measure for the X-axis.  Will be discovered form the source XY Data trace.
        /// </summary>
        public string XUnit
        {
            get { return this.Instance.XUnit; }
        }

        /// <summary>
        /// Save the data export definition to a file.
        /// </summary>
        /// <param name="fileName">The full path and file to which the data should be saved.  The ".xml" extension is expected.</param>
        public void SaveToFile(string fileName)
        {
            this.Instance.SaveToFile(fileName);
        }
        /// <summary>
        /// Saves the XyDataExportSpecification to the project.  If no project is open, an exception will be thrown.
        /// </summary>
        /// <param name="name">The name this export specification will be known as.</param>
        /// <param name="replaceIfExists">Whether or not this export specification will replace an existing export specification with the same given name.</param>
        /// <returns>Identifies the name given to the export specification.  This is the same as the <paramref name="name"/> parameter, unless name was null and the file name of the XY Data trace to export is used.</returns>
        public string SaveToProject(string name, bool replaceIfExists)
        {
            return this.Instance.SaveToProject(name, replaceIfExists);
        }
    }
}
