/*
 * Builds the one-channel-driven crosstalk meter measurement from its context. It creates a
 * settling collection, an output-channel setting seeded from the context generator's selected
 * channel and its limit, and a sine generator. One setting object is shared by the report entry,
 * the generator's control parameters and OneToOneSourceChannel, so writing the property changes
 * what the generator and the report see. The crosstalk result is taken from the result collection
 * as a meter graph. Dispose releases the generator, the settling collection and the channel
 * setting before the base.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using Stv = DalleVex.FenmeVio.State.Statebase.Statevars;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    ///<summary></summary>
    public class CrosstalkOneChannelDrivenMeasurement : MeterBaseMeasurement, ICrosstalkOneChannelDrivenMeasurement
    {
        private CrosstalkOneChannelDrivenGenerator _generator;
        private CrosstalkOneChannelDrivenSettlingParametersCollection _settling;
        /// <summary>
        /// Owned here and shared with the generator; disposed by this measurement, not by the
        /// generator.
        /// </summary>
        private OutputChannelSetting _sourceChannelSetting;

        internal CrosstalkOneChannelDrivenMeasurement(CrosstalkOneChannelDrivenContext context) : base(context)
        {
            _settling = new CrosstalkOneChannelDrivenSettlingParametersCollection(context);
            _sourceChannelSetting = new OutputChannelSetting(context.Generator.SelectedChannel, context.Generator.SelectedChannelLimit);
            // The setting has to exist before the generator below is constructed, because the
            // generator constructor stores this same instance.
            AddSettingToReport(ReportLabel.OutputChannel, _sourceChannelSetting, false);
            _generator = new CrosstalkOneChannelDrivenGenerator(context, this, _sourceChannelSetting);
        }

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.CrosstalkOneChannelDriven;

        ///<summary></summary>
        public static CrosstalkOneChannelDrivenMeasurement Create(params object[] args)
        {
            // Factory taking an argument array whose first element must be a
            // CrosstalkOneChannelDrivenContext. Any other type makes the cast throw
            // InvalidCastException, and an empty array throws IndexOutOfRangeException.
            return new CrosstalkOneChannelDrivenMeasurement((CrosstalkOneChannelDrivenContext)args[0]);
        }

        ///<summary></summary>
        public new CrosstalkOneChannelDrivenContext ContextRecord => (CrosstalkOneChannelDrivenContext)base.ContextRecord;

        ///<summary></summary>
        public new ICrosstalkOneChannelDrivenGenerator Generator => _generator;

        /// <summary>
        /// Hides the base member so internal callers get this same generator typed as
        /// BaseSineGenerator.
        /// </summary>
        internal new BaseSineGenerator InternalGenerator => _generator;

        ///<summary></summary>
        public OutputChannelIndex OneToOneSourceChannel
        {
            // The setting holds an int and the enum is cast both ways, so the enum's numeric value
            // is what is stored. For example, setting a channel whose value is 1 stores 1.
            get { return (OutputChannelIndex)_sourceChannelSetting.Value; }
            set { _sourceChannelSetting.Value = (int)value; }
        }

        ///<summary></summary>
        public new IMeterGraph Crosstalk => (IMeterGraph)ResultCollection[MeasurementResultType.CrosstalkMeter];

        ///<summary></summary>
        public new ICrosstalkOneChannelDrivenSettlingParametersCollection Settling { get { return _settling; } }

        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is nulled after release and reached through ?., so a second disposing
                // call skips it without error.
                _generator?.Dispose();
                _generator = null;
                _settling?.Dispose();
                _settling = null;
                _sourceChannelSetting?.Dispose();
                _sourceChannelSetting = null;
            }
            base.Dispose(disposing);
        }

        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => _generator;

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return _generator.InternalWaveformSettings; } }

        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return _settling; } }

        /// <summary>
        /// Adds a typed Crosstalk accessor that looks up the crosstalk entry in the base collection
        /// by SettlingParametersType.
        /// </summary>
        private class CrosstalkOneChannelDrivenSettlingParametersCollection : SettlingParametersCollection, ICrosstalkOneChannelDrivenSettlingParametersCollection
        {
            public CrosstalkOneChannelDrivenSettlingParametersCollection(ISettlingInfo settling) : base(settling) { }
            public ISettlingParameters Crosstalk => this[SettlingParametersType.Crosstalk];
        }
    }
        
 }
