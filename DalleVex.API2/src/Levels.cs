namespace DalleVex.API {
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// This object manages the output level settings for a signal path
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Levels {
        
        internal readonly ILevels Instance;
        
        internal Levels(ILevels instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Provides access to the sweep channel levels
        /// </summary>
        public GeneratorChannelLevels Sweep {
            get {
                return new GeneratorChannelLevels(this.Instance.Sweep);
            }
        }
        
        /// <summary>
        /// Provides access to the pilot channel levels
        /// </summary>
        public GeneratorChannelLevels Pilot {
            get {
                return new GeneratorChannelLevels(this.Instance.Pilot);
            }
        }
        
        /// <summary>
        /// Provides access to the offset channel levels
        /// </summary>
        public GeneratorChannelLevels Offset {
            get {
                return new GeneratorChannelLevels(this.Instance.Offset);
            }
        }
        
        /// <summary>
        /// Enables/disables level tracking from channel 1 to all other channels.
        /// </summary>
        public bool TrackFirstChannel {
            get {
                return this.Instance.TrackFirstChannel;
            }
            set {
                this.Instance.TrackFirstChannel = value;
            }
        }
        
        /// <summary>
        /// Returns the number of channels supported for these levels
        /// </summary>
        public int Count {
            get {
                return this.Instance.Count;
            }
        }
    }
}
