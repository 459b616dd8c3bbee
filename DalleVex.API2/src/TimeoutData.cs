using Telvirix = DalleVex.API;

namespace DalleVex.API {
    using System;
    using CodeDom = System.CodeDom.Compiler;

    [CodeDom.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TimeoutData {

        internal readonly Telvirix.ITimeoutData Instance;

        internal TimeoutData(Telvirix.ITimeoutData instance) { this.Instance = instance; }


        /// <summary>
        /// Get x values
        /// </summary>
        public Double[] GetXValues()
        {
            return this.Instance.GetXValues();
        }


        /// <summary>
        /// Get x values in selected unit
        /// </summary>
        public Double[] GetXValues(String xUnit)
        {
            return this.Instance.GetXValues(xUnit);
        }


        /// <summary>
        /// Get x values as string
        /// </summary>
        public String[] GetXText()
        {
            return this.Instance.GetXText();
        }


        /// <summary>
        /// Get x values as string in selected unit
        /// </summary>
        public String[] GetXText(String xUnit)
        {
            return this.Instance.GetXText(xUnit);
        }


        /// <summary>
        /// Get y1 values
        /// </summary>
        public Double[] GetYValues()
        {
            return this.Instance.GetYValues();
        }


        /// <summary>
        /// Get y1 values in selected unit
        /// </summary>
        public Double[] GetYValues(String yUnit)
        {
            return this.Instance.GetYValues(yUnit);
        }


        /// <summary>
        /// Get y1 values as string
        /// </summary>
        public String[] GetYText()
        {
            return this.Instance.GetYText();
        }


        /// <summary>
        /// Get y1 values as string in selected unit
        /// </summary>
        public String[] GetYText(String yUnit)
        {
            return this.Instance.GetYText(yUnit);
        }
    }
}
