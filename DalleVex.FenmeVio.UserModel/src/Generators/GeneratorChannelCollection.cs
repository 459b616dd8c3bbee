namespace DalleVex.FenmeVio.UserModel.Generators
{
    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.Common;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// GeneratorChannelCollection holds all the <see cref="GeneratorChannel"/>s of a generator plugin that play to output channels.
    /// </summary>
    public class GeneratorChannelCollection : GeneratorChannelCollectionBase, IGeneratorLevels, IGeneratorChannelLevels
    {
        #region Fields

        /// <summary>
        /// The SV Access wrapper around the Amplitude data item.
        /// </summary>
        private AmplKind _ampl = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneratorChannelCollection"/> class.
        /// </summary>
        /// <param name="channelCount">Index value containing number of channels defined by the user.</param>
        /// <param name="ampl">The ampl node.</param>
        /// <param name="unitRefs">The reference services, containing signal path results, and the DerivedResults DAS across all plugins in the app.</param>
        internal GeneratorChannelCollection(IIntKind_ReadOnly channelCount, AmplKind ampl, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            : base(ampl.TrackFirst, channelCount, ampl.DisplayUnit)
        {
            // One channel is created per entry in the amplitude array, so the channel count here
            // follows the amplitude data, not the channelCount setting.
            for (int ch = 0; ch < ampl.Amplitude.Length; ch++)
            {
                // Offset and amplitude share the collection-wide clipping items and force-clip
                // proposal; only the amplitude and offset values are per channel. EqType is passed
                // as null when there are no EQ settings.
                GeneratorChannel generatorChannel = new GeneratorChannel(ch, ampl.Amplitude[ch], ampl.ClippingAmplitude, ampl.Offset[ch], ampl.ClippingOffset, ampl.ForceClipProposal, channelCount, unitRefs, ampl.GenEqSettings?.EqType);
                this.AddChannel(generatorChannel);

                // Propogate the ActiveChanged event emitted by the Ch1 Offset DoubleSetting as a new event IGeneratorChannelLevels.OffsetActiveChanged
                // while also refreshing the IGeneratorChannelLevels.OffsetActive property:
                if (ch == 0)
                {
                    // Only channel 0 is watched because OffsetActive is read from channel 0 alone;
                    // Dispose must remove this same handler.
                    this.GetOffsetSetting(0).ActiveChanged += this.OffsetOnActiveChanged;
                }
            }

            // Stored after the loop; nothing in the loop reads the field, but OffsetUnit,
            // OffsetUnitList and IsAmplClipped throw if it is still null.
            _ampl = ampl;

            // GenEq stays null when the amplitude node has no EQ settings; every later use checks
            // for null.
            if (_ampl.GenEqSettings != null)
            {
                this.GenEq = new GenEqSettings(_ampl.GenEqSettings, unitRefs);
            }
        }

        #region Offset Events

        /// <inheritdoc/>
        public event EventHandler OffsetActiveChanged;

        /// <summary>
        /// Handles <see cref="DoubleSetting.ActiveChanged"/> on the first offset.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        private void OffsetOnActiveChanged(object sender, EventArgs args)
        {
            // Raise the property change first so binding listeners see the new OffsetActive before
            // API event subscribers run.
            this.OnPropertyChanged(nameof(this.OffsetActive));
            this.OffsetActiveChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion Offset Events

        #endregion Constructors

        #region Properties

        /// <inheritdoc/>
        public bool IsActive
        {
            // Activity of the whole collection is taken from the first channel; this throws if
            // there are no channels.
            get => this.Channels[0].Active;
        }

        /// <inheritdoc/>
        public bool OffsetActive => InvokeServices.DoInvoke(() => this.Channels[0].OffsetActive);

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public IDoubleSetting GetOffsetSetting(int ch)
        {
            // No range check here, unlike LookupOffset; an index outside 0..Count-1 throws from
            // the Channels indexer.
            return this.Channels[ch].Offset;
        }

        /// <summary>
        /// Lookup the offset setting for the specified channel.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Invalid range.
        /// </exception>
        /// <param name="ch">The channel number, using either <see cref="InputChannelIndex"/> or <see cref="OutputChannelIndex"/>.</param>
        /// <remarks>
        /// These API methods must not return low level <see cref="Om.Common.IKind"/> objects to API clients.
        /// Use IDoubleSetting based methods.
        /// </remarks>
        /// <returns>An <see cref="IDoubleSetting"/>item for the requested channel.</returns>
        public IDoubleSetting LookupOffset(int ch) => InvokeServices.DoInvoke(() =>
        {
            // InvokeServices should handle this, but catch it here anyway just to keep Findbugs happy.
            UserModelUtils.CheckRange(ch, this.Count);

            return this.Channels[ch].Offset;
        });

        /// <inheritdoc />
        public void SetOffsetValue(OutputChannelIndex ch, double offset) => InvokeServices.DoInvoke(() =>
        {
            // The cast assumes OutputChannelIndex values line up with zero-based channel
            // positions; LookupOffset range-checks the result.
            return this.LookupOffset((int)ch).Value = offset;
        });

        /// <inheritdoc />
        public double GetOffsetValue(OutputChannelIndex ch, string unit) => InvokeServices.DoInvoke(() =>
        {
            return this.LookupOffset((int)ch).GetValue(unit);
        });

        /// <inheritdoc />
        public double GetOffsetValue(OutputChannelIndex ch) => InvokeServices.DoInvoke(() =>
        {
            return this.LookupOffset((int)ch).Value;
        });

        /// <inheritdoc />
        public void SetOffsetValue(OutputChannelIndex ch, string offset) => InvokeServices.DoInvoke(() =>
        {
            // Text is parsed by the setting, so a value with a unit can be given, unlike the
            // double overload, which uses the display unit.
            return this.LookupOffset((int)ch).Text = offset;
        });

        /// <inheritdoc />
        public string GetOffsetText(OutputChannelIndex ch, string unit) => InvokeServices.DoInvoke(() =>
        {
            return this.LookupOffset((int)ch).GetText(unit);
        });

        /// <inheritdoc />
        public string GetOffsetText(OutputChannelIndex ch) => InvokeServices.DoInvoke(() =>
        {
            return this.LookupOffset((int)ch).Text;
        });

        /// <summary>
        /// Gets or sets the unit for the offset settings.
        /// </summary>
        /// <value>The unit string.</value>
        public string OffsetUnit
        {
            get => InvokeServices.DoInvoke(() =>
            {
                // The offset has its own display unit, kept apart from the amplitude display unit
                // passed to the base class.
                return UnitServices.GetUnitString(this._ampl.OffsetDisplayUnit.Value);
            });

            set => InvokeServices.DoInvoke(() =>
            {
                // The current unit is passed as the fallback for parsing, and the exact flag asks
                // for an exact match of the string.
                return this._ampl.OffsetDisplayUnit.Value = UnitServices.GetUnitFromStringExact(value, this._ampl.OffsetDisplayUnit.Value, true);
            });
        }

        /// <summary>
        /// Gets the available units for the amplitude settings that belong to this generator channel.
        /// </summary>
        /// <value>The unit list.</value>
        public string[] OffsetUnitList
        {
            get => InvokeServices.DoInvoke(() =>
             {
                 List<string> unitList = new List<string>();
                 // The list is the whole family of the current offset unit, so it changes when the
                 // unit moves to another family.
                 IList<Unit> units = UnitServices.GetUnitFamily(this._ampl.OffsetDisplayUnit.Value);
                 foreach (var unit in units)
                 {
                     unitList.Add(UnitServices.GetUnitString(unit));
                 }

                 return unitList.ToArray();
             });
        }

        /// <summary>
        /// Gets whether any of the amplitude output channels are clipping.
        /// </summary>
        public bool IsAmplClipped
        {
            // AnyClipped is a count-like value; any positive value means at least one channel
            // clips.
            get => _ampl.AnyClipped.Value > 0;
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        /// <param name="disposing">A <see cref="T:System.Boolean" /> value indicating whether or not to release both managed and unmanaged resources:
        /// <list type="table">
        /// <item>
        /// <description>
        /// If <c>true</c>, release both managed and unmanaged resources;
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// if <c>false</c>, release only unmanaged resources.
        /// </description>
        /// </item>
        /// </list>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed teardown only runs when disposing; the finalizer path goes straight to the
            // base.
            if (disposing)
            {
                // Unbind the Offset ActiveChanged event
                if (this.Channels.Count > 0)
                {
                    // The count check guards the channel 0 lookup for a collection built from an
                    // empty amplitude array.
                    this.GetOffsetSetting(0).ActiveChanged -= this.OffsetOnActiveChanged;
                }

                if (this.GenEq != null)
                {
                    this.GenEq.Dispose();
                    // Cleared so a second Dispose does not dispose GenEq twice and so the report
                    // writers skip the EQ mode afterwards.
                    this.GenEq = null;
                }

                // After this, offset unit and clipping properties throw; callers must not use them
                // after Dispose.
                _ampl = null;
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc/>
        public GenEqSettings GenEq { get; private set; } = null;

        /// <inheritdoc/>
        public IGenEqSettings EQSettings { get => this.GenEq; }

        #endregion Methods

        #region ReportWriterMethods

        /// <summary>
        /// Serializes default settings like level and Ch1 Ch2 Ch3 Link
        /// plus Mode (Sine), Mode (Noise) etc. settings
        /// but skips over the settings that are voltage frequency etc.
        /// span settings.
        /// </summary>
        /// <param name="section">The section to write settings to.</param>
        /// <param name="ch">The channel index.</param>
        /// <param name="trackFirst">If true, we should output the fundamental channel once,
        /// ignoring the track data.</param>
        protected override void SerializeReportChannel(ReportSection section, int ch, bool trackFirst)
        {
            base.SerializeReportChannel(section, ch, trackFirst);
            // The offset is written for every channel only when channel 0's offset is active;
            // inactive offset writes nothing.
            if (this.OffsetActive)
            {
                // With trackFirst one plain Offset label is used; otherwise the label is taken
                // from OffsetLabels by channel, which has 16 entries.
                section.AddSetting(trackFirst ? ReportLabel.Offset : GeneratorChannelCollectionBase.ChannelToLabel(ch, GeneratorChannelCollection.OffsetLabels), this.GetOffsetSetting(ch).TextWithReferenceValue);
            }
        }

        /// <summary>
        /// Serializes the report settings.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="numOutputChannels">The number of output channels.</param>
        /// <param name="serializeSettingsOnChannel">The serialize settings on channel.</param>
        public override void SerializeReportSettings(ReportSection section, int numOutputChannels, Action<ReportSection, bool, int> serializeSettingsOnChannel)
        {
            base.SerializeReportSettings(section, numOutputChannels, serializeSettingsOnChannel);

            if (this.GenEq != null)
            {
                // A signal path EQ is reported as a fixed mode text instead of its EQ type
                // setting.
                if (this.GenEq.IsSignalPath)
                {
                    section.AddSetting(ReportLabel.Mode, UserModelResources.SignalPathEq);
                }
                else
                {
                    section.AddSetting(ReportLabel.Mode, this.GenEq.EqTypeSetting);
                }
            }
        }

        #endregion ReportWriterMethods

        /// <summary>
        /// The report labels to be used for dynamic offset amplitude labels.
        /// </summary>
        private static readonly ReportLabel[] OffsetLabels = new ReportLabel[]
        {
            ReportLabel.Offset1,
            ReportLabel.Offset2,
            ReportLabel.Offset3,
            ReportLabel.Offset4,
            ReportLabel.Offset5,
            ReportLabel.Offset6,
            ReportLabel.Offset7,
            ReportLabel.Offset8,
            ReportLabel.Offset9,
            ReportLabel.Offset10,
            ReportLabel.Offset11,
            ReportLabel.Offset12,
            ReportLabel.Offset13,
            ReportLabel.Offset14,
            ReportLabel.Offset15,
            ReportLabel.Offset16,
        };
    }
}
