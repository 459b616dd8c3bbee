using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettlingParametersEx
    {
        internal readonly ISettlingParametersEx Instance;

        internal SettlingParametersEx(ISettlingParametersEx instance) { Instance = instance; }

        public SettlingMeterType MeterType
        {
            get { return Instance.MeterType; }
        }
        public SettlingAlgorithmEx Algorithm
        {
            get { return Instance.Algorithm; }
            set { Instance.Algorithm = value; }
        }
        public System.Double SettlingTime
        {
            get { return Instance.SettlingTime; }
            set { Instance.SettlingTime = value; }
        }
        public System.Double SettlingCycles
        {
            get { return Instance.SettlingCycles; }
            set { Instance.SettlingCycles = value; }
        }
        public System.Double DelayTime
        {
            get { return Instance.DelayTime; }
            set { Instance.DelayTime = value; }
        }
        public System.Double DelayCycles
        {
            get { return Instance.DelayCycles; }
            set { Instance.DelayCycles = value; }
        }
        public System.Double Tolerance
        {
            get { return Instance.Tolerance; }
            set { Instance.Tolerance = value; }
        }
        public System.Double Floor
        {
            get { return Instance.Floor; }
            set { Instance.Floor = value; }
        }
        public System.String FloorUnit
        {
            get { return Instance.FloorUnit; }
            set { Instance.FloorUnit = value; }
        }
        public System.String[] FloorUnits
        {
            get { return Instance.FloorUnits; }
        }
        public System.Int32 Points
        {
            get { return Instance.Points; }
            set { Instance.Points = value; }
        }
    }
}
