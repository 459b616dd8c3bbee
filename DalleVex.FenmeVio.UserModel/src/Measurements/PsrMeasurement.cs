/*
 * Models a PSR measurement whose generator and settling parameters are built from a PsrContext.
 * The measurement owns a PsrGenerator and a PsrSettlingParametersCollection and releases both when
 * disposed. Its four meter properties read results by MeasurementResultType from ResultCollection.
 * The generator wraps four context statevars as report settings, reads its on state from the
 * context, and turns itself on or off by calling back into the measurement that created it.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using System;

    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.Generators;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.FenmeVio.UserModel.Services;
    using DalleVex.Common;
    using DalleVex.Core;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

    public class PsrMeasurement : MeterBaseMeasurement, IPsrMeasurement
    {
        /// <summary>
        /// Built from the context in the constructor; SettlingParameters and Settling both return
        /// it.
        /// </summary>
        private PsrSettlingParametersCollection _settling;
            
        #region Settings

        public PsrGenerator InternalGenerator
        { 
            get; private set;
        }

        /// <summary>
        /// The generator and settling collection are released only when disposing is true, and the
        /// base dispose runs in either case.
        /// </summary>
        override protected void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                this.InternalGenerator.Dispose();
                this.InternalGenerator = null;

                this._settling.Dispose();
                this._settling = null;
            }

            base.Dispose(disposing);
        }

        #endregion Settings

        internal PsrMeasurement(PsrContext context)
            : base(context)
        {
            // Passes this measurement as the generator's IGeneratorOnOff parent, so
            // PsrGenerator.On's setter calls back into it; the on state is read from
            // context.IsGeneratorOn.
            this.InternalGenerator = new PsrGenerator(this, context.SetupContext, context.IsGeneratorOn,
                context.Settings.GeneratorType, context.Settings.DcVoltage, context.Settings.AcLevel, context.Settings.Frequency, context.UnitReferences);
            // The context is passed as the ISettlingInfo that the settling collection indexes.
            this._settling = new PsrSettlingParametersCollection(context);
        }

        /// <summary>
        /// Generator settings are written into the section before the measurement's own settings.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            this.InternalGenerator.SerializeReportSettings(section);

            base.SerializeReportSettings(section);
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.Psr; }
        }

        /// <summary>
        /// args[0] must be a PsrContext; otherwise the cast throws InvalidCastException, and an
        /// empty array throws IndexOutOfRangeException.
        /// </summary>
        public static new PsrMeasurement Create(params object[] args)
        {
            PsrContext context = (PsrContext)args[0];

            return new PsrMeasurement(context);
        }

        override public GenericBaseGenerator BaseGenerator
        {
            get { return this.InternalGenerator; }
        }

        override public SettlingParametersCollection SettlingParameters
        {
            get
            {
                return this._settling;
            }
        }

        /// <summary>
        /// PSR uses no waveform file, so this is null.
        /// </summary>
        override protected WaveformFileSettings WaveformFileSettings { get { return null; } }

        public IPsrGenerator Generator
        {
            get { return this.InternalGenerator; }
        }

        public IPsrSettlingParametersCollection Settling
        {
            get { return this._settling; }
        }

        /// <summary>
        /// The meter properties index ResultCollection and cast directly, so a result of another
        /// type throws InvalidCastException.
        /// </summary>
        public IMeterGraph Psr
        {
            get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.PsrMeter]; }
        }

        public IMeterGraph PsrPlusN
        {
            get
            {
                return (IMeterGraph)this.ResultCollection[MeasurementResultType.PsrPlusNMeter];
            }
        }

        public IMeterGraph Psrr
        {
            get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.PsrrMeter]; }
        }

        public IMeterGraph PsrrPlusN
        {
            get
            {
                return (IMeterGraph)this.ResultCollection[MeasurementResultType.PsrrPlusNMeter];
            }
        }

        /// <summary>
        /// Reports true because a PsrGenerator is built in the constructor.
        /// </summary>
        override public Boolean HasGenerator
        {
            get { return true; }
        }
    }

    public class PsrGenerator : GenericBaseGenerator, IPsrGenerator
    {
        private EnumSetting<PsrGeneratorType> _generatorTypeSetting;
        private DoubleSetting _vddLevel;
        private DoubleSetting _acLevel;
        private DoubleSetting _frequency;
        /// <summary>
        /// The measurement that owns this generator; the On setter calls its TurnGeneratorOn or
        /// TurnGeneratorOff.
        /// </summary>
        private IGeneratorOnOff _parent;
        /// <summary>
        /// Read-only view of the on state; it changes only through the parent's calls.
        /// </summary>
        private IBoolKind_ReadOnly _isGeneratorOn;

        internal PsrGenerator(IGeneratorOnOff parent, SignalPathSetupContext setup, IBoolKind_ReadOnly isGeneratorOn,
            IEnumKind_ReadWrite<PsrGeneratorType> generatorType, IDoubleKind_ReadWrite dcVoltage, IDoubleKind_ReadWrite acLevel, IDoubleKind_ReadWrite freq, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            : base(setup)
        {
            this._parent = parent;
            this._isGeneratorOn = isGeneratorOn;

            // Each context statevar is wrapped and added to the report in the order generator
            // type, Vdd, AC level, frequency.
            this._generatorTypeSetting = new EnumSetting<PsrGeneratorType>(generatorType);
            this.AddSettingToReport(ReportLabel.Psr_Generator_Enum, this._generatorTypeSetting);

            this._vddLevel = new DoubleSetting(dcVoltage, unitRefs, null);
            this.AddSettingToReport(ReportLabel.Psr_Generator_Vdd, this._vddLevel);

            this._acLevel = new DoubleSetting(acLevel, unitRefs, null);
            this.AddSettingToReport(ReportLabel.Psr_Generator_AC_level, this._acLevel);

            this._frequency = new DoubleSetting(freq, unitRefs, null);
            this.AddSettingToReport(ReportLabel.Psr_Generator_Frequency, this._frequency);
        }

        public PsrGeneratorType GeneratorType
        {
            get { return this._generatorTypeSetting.Value; }
            set { this._generatorTypeSetting.Value = value; }
        }

        public EnumSetting<PsrGeneratorType> GeneratorTypeSetting
        {
            get
            {
                return this._generatorTypeSetting;
            }
        }

        public IDoubleSetting VddLevel
        {
            get
            {
                return this._vddLevel;
            }
        }

        public IDoubleSetting AcLevel
        {
            get
            {
                return this._acLevel;
            }
        }

        public IDoubleSetting Frequency
        {
            get
            {
                return this._frequency;
            }
        }

        /// <summary>
        /// The getter reads the read-only state, so after a set the value read back depends on the
        /// parent having updated that state. Both directions run inside InvokeServices.DoInvoke.
        /// </summary>
        public Boolean On
        {
            get
            {
                return InvokeServices.DoInvoke<Boolean>(delegate()
                {
                    return this._isGeneratorOn.Value;
                });
            }
            set
            {
                InvokeServices.DoInvoke(delegate()
                {
                    if (value)
                        this._parent.TurnGeneratorOn();
                    else
                        this._parent.TurnGeneratorOff();
                });
            }
        }

        /// <summary>
        /// Drops the parent and on-state references, then disposes and nulls the four settings.
        /// </summary>
        override protected void Dispose(Boolean disposing)
        {
            this._parent = null;
            this._isGeneratorOn = null;

            this._generatorTypeSetting.Dispose();
            this._generatorTypeSetting = null;

            this._vddLevel.Dispose();
            this._vddLevel = null;

            this._acLevel.Dispose();
            this._acLevel = null;

            this._frequency.Dispose();
            this._frequency = null;
        }
    }

    /// <summary>
    /// Typed view over the base settling collection, exposing the PSR entry by name.
    /// </summary>
    internal class PsrSettlingParametersCollection : SettlingParametersCollection, IPsrSettlingParametersCollection
    {
        public PsrSettlingParametersCollection(ISettlingInfo settlingInfo)
            : base(settlingInfo)
        {
        }

        public ISettlingParameters Psr
        {
            // Looks up the Psr entry through the base indexer by SettlingParametersType.
            get { return this[SettlingParametersType.Psr]; }
        }
    }
}
