/*
 * Wraps an ITimeoutData so COM clients can read its X and Y series as numbers or text. Each getter
 * forwards directly to the wrapped object, and the overloads that take a unit pass it through
 * unchanged.
 */
using TelviRix = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TimeoutData
    {
        /// <summary>
        /// Used without a cast, so every call reaches the interface given to the constructor.
        /// </summary>
        internal TelviRix.ITimeoutData Instance { get; }

        internal TimeoutData(TelviRix.ITimeoutData instance)
        {
            this.Instance = instance;
        }

        public double[] GetXValues()
            => this.Instance.GetXValues();

        public double[] GetXValues(string xUnit)
            => this.Instance.GetXValues(xUnit);

        public string[] GetXText()
            => this.Instance.GetXText();

        public string[] GetXText(string xUnit)
            => this.Instance.GetXText(xUnit);

        public double[] GetYValues()
            => this.Instance.GetYValues();

        public double[] GetYValues(string yUnit)
            => this.Instance.GetYValues(yUnit);

        public string[] GetYText()
            => this.Instance.GetYText();

        public string[] GetYText(string yUnit)
            => this.Instance.GetYText(yUnit);
    }
}
