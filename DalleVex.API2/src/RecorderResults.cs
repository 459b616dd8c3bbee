namespace DalleVex.API {
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class RecorderResults {
        internal readonly IRecorderResults Instance;
        
        internal RecorderResults(IRecorderResults instance) {
            this.Instance = instance;
        }
        public XYGraph Level {
            get {
                return new XYGraph(this.Instance.Level);
            }
        }
        
        public XYGraph Gain {
            get {
                return new XYGraph(this.Instance.Gain);
            }
        }
        
        public XYGraph Phase {
            get {
                return new XYGraph(this.Instance.Phase);
            }
        }
        
        public XYGraph ThdNLevel {
            get {
                return new XYGraph(this.Instance.ThdNLevel);
            }
        }
        
        public XYGraph ThdNRatio {
            get {
                return new XYGraph(this.Instance.ThdNRatio);
            }
        }
        
        public XYGraph AverageJitterLevel {
            get {
                return new XYGraph(this.Instance.AverageJitterLevel);
            }
        }
        
        public XYGraph Sinad {
            get {
                return new XYGraph(this.Instance.Sinad);
            }
        }
        
        public XYGraph ErrorRate {
            get {
                return new XYGraph(this.Instance.ErrorRate);
            }
        }
        
        public XYGraph BandpassLevel {
            get {
                return new XYGraph(this.Instance.BandpassLevel);
            }
        }
        
        public XYGraph CrestFactor {
            get {
                return new XYGraph(this.Instance.CrestFactor);
            }
        }
        
        public XYGraph Frequency {
            get {
                return new XYGraph(this.Instance.Frequency);
            }
        }
        
        public XYGraph PeakLevel {
            get {
                return new XYGraph(this.Instance.PeakLevel);
            }
        }
        
        public XYGraph InputSampleRate {
            get {
                return new XYGraph(this.Instance.InputSampleRate);
            }
        }
        
        public XYGraph ImdRatio {
            get {
                return new XYGraph(this.Instance.ImdRatio);
            }
        }
        
        public XYGraph RmsLevelRatio {
            get {
                return new XYGraph(this.Instance.RmsLevelRatio);
            }
        }
        
        public XYGraph DigitalInterfaceLevel {
            get {
                return new XYGraph(this.Instance.DigitalInterfaceLevel);
            }
        }
        
        public XYGraph DcLevel {
            get {
                return new XYGraph(this.Instance.DcLevel);
            }
        }
        
        public XYGraph ResistanceDcx {
            get {
                return new XYGraph(this.Instance.ResistanceDcx);
            }
        }
        
        public XYGraph DcLevelDcx {
            get {
                return new XYGraph(this.Instance.DcLevelDcx);
            }
        }
        
        public XYGraph CrestFactorVsMeasuredLevel {
            get {
                return new XYGraph(this.Instance.CrestFactorVsMeasuredLevel);
            }
        }
    }
}
