namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnsiS322ImdFrequencySweepGenerator
    {
        internal readonly IAnsiS322ImdFrequencySweepGenerator Instance;
        internal AnsiS322ImdFrequencySweepGenerator(IAnsiS322ImdFrequencySweepGenerator instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets or Sets a double value associated with the StartFrequency1 parameter.
        /// </summary>
        /// <returns>A DoubleSetting object</returns>
        public DoubleSetting StartFrequency1
        {
            get
            {
                return new DoubleSetting(this.Instance.StartFrequency1);
            }
        }

        /// <summary>
        /// Gets or Sets a double value associated with the StopFrequency1 parameter.
        /// </summary>
        /// <returns>A DoubleSetting object</returns>
        public DoubleSetting StopFrequency1
        {
            get
            {
                return new DoubleSetting(this.Instance.StopFrequency1);
            }
        }

        /// <summary>
        /// Gets a double value associated with the StartFrequency2 parameter.
        /// </summary>
        /// <returns>A DoubleReadOnlySetting object</returns>
        public DoubleReadOnlySetting StartFrequency2
        {
            get
            {
                return new DoubleReadOnlySetting(this.Instance.StartFrequency2);
            }
        }

        /// <summary>
        /// Gets a double value associated with the StopFrequency2 parameter.
        /// </summary>
        /// <returns>A DoubleReadOnlySetting object</returns>
        public DoubleReadOnlySetting StopFrequency2
        {
            get
            {
                return new DoubleReadOnlySetting(this.Instance.StopFrequency2);
            }
        }

        /// <summary>
        /// Gets or Sets the SweepParameters parameter.
        /// </summary>
        /// <returns>A FrequencySweepParameters object</returns>
        public FrequencySweepParameters SweepParameters
        {
            get
            {
                return new FrequencySweepParameters(this.Instance.SweepParameters);
            }
        }

        /// <summary>
        /// Gets or Sets if the IMD output data are split between the two output channels.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>If false, the data are both on the A channel output and the B channel level value is used as another scale factor for the A channel output data.
        /// If true, the A channel IMD output data are on the A channel output and the B channel IMD output data are on the B channel output.
        /// The A and B channel level settings are scale factors as well, whether the data are split or not it just means that they don't also appear on the opposite channel.</remarks>
        public Boolean Split
        {
            get
            {
                return this.Instance.Split;
            }

            set
            {
                this.Instance.Split = value;
            }
        }

        /// <summary>
        /// Gets information about the initial set of output levels.
        /// </summary>
        /// <returns>A GeneratorLevels object</returns>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)this.Instance).Levels);
            }
        }

        /// <summary>
        /// Sets an output channel's enable flag.
        /// </summary>
        /// <param name="ch">A output channel to operate on.</param>
        /// <param name="enabled">Specifies whether the channel should be enabled.</param>
        /// <remarks>
        /// <para>Changes to the channel's 'enabled' flag only effect the 'running' values until the ApplySettings method is called.</para>
        /// <para>If the parameter IMD output default splitting state is set to false, then then channel 1 and 2 enable states are superseded by the channel 3 enable state.</para>
        /// </remarks>
        public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Sets an output channel's enable flag.
        /// </summary>
        /// <param name="ch">A output channel to operate on.</param>
        /// <param name="enabled">Specifies whether the channel should be enabled.</param>
        /// <remarks>
        /// <para>Changes to the channel's 'enabled' flag only effect the 'running' values until the ApplySettings method is called.</para>
        /// <para>If the parameter IMD output default splitting state is set to false, then then channel 1 and 2 enable states are superseded by the channel 3 enable state.</para>
        /// </remarks>
        public void SetChannelEnabled(Int32 ch, Boolean enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets an output channel enable flag.
        /// </summary>
        /// <param name="ch">A output channel to operate on.</param>
        /// <returns>A Boolean value.</returns>
        /// <remarks>The running enabled flag is returned.</remarks>
        public Boolean GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Gets an output channel enable flag.
        /// </summary>
        /// <param name="ch">A output channel to operate on.</param>
        /// <returns>A Boolean value.</returns>
        /// <remarks>The running enabled flag is returned.</remarks>
        public Boolean GetChannelEnabled(Int32 ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }

    }
}
