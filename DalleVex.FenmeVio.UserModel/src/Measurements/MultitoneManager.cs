/*
 * Wraps multitone measurement state variables as meter results and list settings for the user
 * interface and reports. ToneMeterResult builds its tone choices from the context's measured
 * frequencies, showing crosstalk pairs as one "a/b" entry, and RatioToneMeterResult adds a ratio
 * type choice on top of it. ToneCrosstalkMeterResult lists dB level pairs from the selected
 * signal's crosstalk table. MultitoneSignalTrigger wraps the trigger match percentage and level
 * tolerance. Reads and writes of state variables are mostly routed through
 * InvokeServices.DoInvoke, and each Dispose releases its settings and drops its references before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.SbServices;
using DalleVex.FenmeVio.UserModel.Results;
using Statevars = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Meter result with a selectable tone, bound to the SelectedToneIndex state variable of its
    /// ToneMeterKind.
    /// </summary>
    [ComVisible( false )]
    internal class ToneMeterResult : MeterResult, IToneMeterGraph
    {
        private MultitoneContext _context;
        private ToneMeterKind _resultKind;

        internal SelectedToneSetting ToneSetting { get; private set; }

        internal EnumSetting<MultitoneLevelRatioType> RatioTypeSetting { get; private set; }

        internal bool HideToneSettingWhenInactive { get; }

        /// <summary>
        /// Passes a null ratio type, so results built this way get no Ratio parameter.
        /// </summary>
        public ToneMeterResult( ResultParameters resultParameters, ToneMeterKind config, bool excludeCrosstalkTones, bool hideToneComboWhenInactive )
            : this( resultParameters, config, null, excludeCrosstalkTones, hideToneComboWhenInactive )
        { }

        protected ToneMeterResult( ResultParameters resultParameters, ToneMeterKind config, IEnumKind_ReadWrite< MultitoneLevelRatioType > ratioType, bool excludeCrosstalkTones, bool hideToneComboWhenInactive )
            : base( resultParameters, config )
        {
            // Explicit cast, so a parent measurement whose context record is not a
            // MultitoneContext throws InvalidCastException here.
            _context = (MultitoneContext)resultParameters.ParentMeasurement.ContextRecord;
            _resultKind = config;
            // excludeCrosstalkTones is forwarded to GetMeasuredToneFrequencies, so it decides
            // whether crosstalk tones appear in the tone list.
            ToneSetting = new SelectedToneSetting( config, _context, _context.UnitReferences, excludeCrosstalkTones );

            AddParameter( ReportLabel.Tone, ToneSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report );
            HideToneSettingWhenInactive = hideToneComboWhenInactive;
            // RatioTypeSetting stays null when no ratio variable is given, which is why Dispose
            // uses the null-conditional call.
            if ( ratioType != null )
            {
                RatioTypeSetting = new EnumSetting< MultitoneLevelRatioType >( ratioType );
                AddParameter( ReportLabel.Ratio, RatioTypeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report );
            }
        }

        /// <summary>
        /// Only the tone setting uses the hide flag; every other setting keeps the base behavior.
        /// </summary>
        public override bool GetInvisibleWhenInactive( ISetting setting )
        {
            if ( setting == ToneSetting )
            {
                return HideToneSettingWhenInactive;
            }
            return base.GetInvisibleWhenInactive( setting );
        }

        /// <summary>
        /// Counts display entries, not frequencies: a crosstalk pair counts once, and an empty
        /// measurement still gives 1 because of the NaN placeholder entry.
        /// </summary>
        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public int ToneCount => ToneSetting.Values.Length;

        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public bool IsSelectedToneCrosstalk => InvokeServices.DoInvoke( () => _resultKind.IsCrosstalkToneSelected.Value );

        public int SelectedToneIndex
        {
            get => InvokeServices.DoInvoke( () => ToneSetting.GetSelectedIndex() );
            set => InvokeServices.DoInvoke( () => ToneSetting.SetSelectedIndex( value ) );
        }

        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public string[] Tones => ToneSetting.Values;

        /// <summary>
        /// Disposes the owned settings before the base, then clears the references so a disposed
        /// result holds no context.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            ToneSetting.Dispose();
            ToneSetting = null;
            RatioTypeSetting?.Dispose();
            RatioTypeSetting = null;
            _resultKind = null;
            _context = null;
            base.Dispose( disposing );
        }

        /// <summary>
        /// Tone list setting whose entries come from measured frequencies while the selection
        /// itself is stored as an index in the meter config.
        /// </summary>
        public class SelectedToneSetting : Setting, IVariableListSetting
        {
            private readonly MultitoneContext _context;
            private readonly ICustomKind_ReadOnly< ReferencedValues > _unitReferences;
            private readonly ToneMeterKind _meterConfig;
            private readonly bool _excludeCrosstalkTones;

            public SelectedToneSetting( ToneMeterKind toneMeterConfig, MultitoneContext context, ICustomKind_ReadOnly< ReferencedValues > unitReferences, bool excludeCrosstalkTones )
                : base( toneMeterConfig.SelectedToneIndex )
            {
                _meterConfig = toneMeterConfig;
                _context = context;
                _unitReferences = unitReferences;
                _excludeCrosstalkTones = excludeCrosstalkTones;
            }

            public string FileFilter => string.Empty;

            /// <summary>
            /// Handlers are attached directly to the context event, so list consumers refresh
            /// whenever the measured tone frequencies change.
            /// </summary>
            public event EventHandler ListChanged
            {
                add => _context.MeasuredToneFrequenciesChanged += value;
                remove => _context.MeasuredToneFrequenciesChanged -= value;
            }

            protected override void AddStatebaseChange( object newValue, IList< StatebaseChange > changes )
            {
                // Don't set statevars when not needed. Improves performance.
                if ( !Value.Equals( newValue ) )
                {
                    changes.Add( new ScalarChange( StateVariable, newValue ) );
                }
            }

            public override string[] Values
            {
                get
                {
                    return InvokeServices.DoInvoke( InvokedGetValues );
                }
            }

            /// <summary>
            /// Example: measured tones 6000, 1000, 5000 and crosstalk tones 5000, 6000 sort to
            /// 1000, 5000, 6000; 1000 is not a crosstalk tone and becomes one entry, 5000 is found
            /// at index 0 so the pair 5000/6000 becomes one entry and 6000 is skipped, giving two
            /// entries.
            /// </summary>
            private string[] InvokedGetValues()
            {
                var names = new List< string >();
                // Copying into a new list lets Sort reorder only this copy.
                var measuredTones = new List<double>( _context.GetMeasuredToneFrequencies( _excludeCrosstalkTones ) );
                measuredTones.Sort();
                // The crosstalk list is read as consecutive pairs: an even index is the first tone
                // of a pair, an odd index the second.
                var crosstalkTones = new List< double >( _context.GetCrosstalkTones() );
                for (int i = 0; i < measuredTones.Count; i++) 
                {
                    double tone = measuredTones[i];
                    //Check if the tone we're displaying is a crosstalk tone. If so display both crosstalk tones.
                    int index = crosstalkTones.IndexOf( tone );
                    if (index == -1)
                    {
                        names.Add( UnitServices.GetString( _unitReferences.Value, tone, DalleVex.Core.Unit.Hz, DalleVex.Core.Unit.Hz ) );
                    }
                    else
                    {
                        // When the matched tone is the second of its pair, the previous element
                        // supplies the first tone, so the entry is always written in pair order.
                        var tone1 = index % 2 == 0 ? crosstalkTones[index] : crosstalkTones[index - 1];
                        var tone2 = index % 2 == 0 ? crosstalkTones[index + 1] : crosstalkTones[index];
                        names.Add( string.Format( "{0}/{1}", UnitServices.GetString( _unitReferences.Value, tone1, DalleVex.Core.Unit.Hz, DalleVex.Core.Unit.Hz ), UnitServices.GetString( _unitReferences.Value, tone2, DalleVex.Core.Unit.Hz, DalleVex.Core.Unit.Hz ) ) );
                        i++; //Skip the next tone since it was already added above (crosstalk tones come in pairs).
                    }
                }

                // An empty measurement yields one NaN entry, so Values is never empty.
                if ( measuredTones.Count == 0 )
                {
                    names.Add( UnitServices.GetString( _unitReferences.Value, double.NaN, DalleVex.Core.Unit.Hz, DalleVex.Core.Unit.Hz ) );
                }

                return names.ToArray();
            }

            public override string Text
            {
                get
                {
                    // Formats with the SelectedToneA and SelectedToneB units and display units,
                    // whereas Values always formats in Hz.
                    return InvokeServices.DoInvoke( () => !_meterConfig.IsCrosstalkToneSelected.Value ? UnitServices.GetString( _unitReferences.Value, _meterConfig.SelectedToneA.Value, _meterConfig.SelectedToneA.Unit, _meterConfig.SelectedToneA.DisplayUnit.Value ) : string.Format( "{0}/{1}", UnitServices.GetString( _unitReferences.Value, _meterConfig.SelectedToneA.Value, _meterConfig.SelectedToneA.Unit, _meterConfig.SelectedToneA.DisplayUnit.Value ), UnitServices.GetString( _unitReferences.Value, _meterConfig.SelectedToneB.Value, _meterConfig.SelectedToneB.Unit, _meterConfig.SelectedToneB.DisplayUnit.Value ) ) );
                }
                set
                {
                     // The text is looked up among the current Values; text that matches no entry
                     // gives IndexOf -1, which is written as the selected index.
                     InvokeServices.DoInvoke( () =>
                     {
                         var matches = new List< string >( Values );
                         SetSelectedIndex( matches.IndexOf( value ) );
                     } );
                }
            }

            [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.Deserialize
                                          | TransferInfoDisplayFlags.Serialize )]
            public string Value
            {
                get { return Text; }
                set { Text = value; }
            }

            public int GetSelectedIndex()
            {
                return InvokeServices.DoInvoke( () => _meterConfig.SelectedToneIndex.Value );
            }

            public void SetSelectedIndex( int value )
            {
                InvokeServices.DoInvoke( () => _meterConfig.SelectedToneIndex.Value = value );
            }
        }
    }

    /// <summary>
    /// Meter result whose tone choice is a crosstalk pair selected by index, with -1 standing for
    /// no selection.
    /// </summary>
    internal class ToneCrosstalkMeterResult : MeterResult, IToneCrosstalkMeterGraph
    {
        internal CrosstalkToneSetting ToneSetting { get; private set; }

        public ToneCrosstalkMeterResult( ResultParameters resultParameters, ToneCrosstalkMeterKind config )
            : base( resultParameters, config )
        {
            var context = (MultitoneContext)resultParameters.ParentMeasurement.ContextRecord;
            ToneSetting = new CrosstalkToneSetting( context, config.ToneIndex );

            AddParameter( ReportLabel.Tone, ToneSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report );
        }

        protected override void Dispose( bool disposing )
        {
            ToneSetting.Dispose();
            ToneSetting = null;
            base.Dispose( disposing );
        }

        /// <summary>
        /// Reports 0 while the index is -1, even though Values still holds at least one entry.
        /// </summary>
        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public int CrosstalkToneCount => InvokeServices.DoInvoke( () => ToneSetting.GetValue() != -1 ? ToneSetting.Values.Length : 0 );

        public int CrosstalkToneIndex
        {
            get => ToneSetting.GetValue();
            set => ToneSetting.SetValue( value );
        }

        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public string[] Tones => ToneSetting.Values;

        /// <summary>
        /// Setting that lists the selected signal's crosstalk level pairs and stores the chosen
        /// position in the ToneIndex state variable.
        /// </summary>
        public class CrosstalkToneSetting : Setting, IVariableListSetting
        {
            private readonly IIntKind_ReadWrite _indexVar;
            private readonly MultitoneContext _context;

            public CrosstalkToneSetting( MultitoneContext context, IIntKind_ReadWrite toneIndex )
                : base( toneIndex )
            {
                _context = context;
                _indexVar = toneIndex;
            }

            public string FileFilter => string.Empty;

            public int GetValue()
            {
                return InvokeServices.DoInvoke( () => _indexVar.Value );
            }

            public void SetValue( int index )
            {
                InvokeServices.DoInvoke( () => _indexVar.Value = index );
            }

            public override string Text
            {
                get => Value;
                set => Value = value;
            }

            /// <summary>
            /// Formats two dB values without units as "a/b", using empty unit references.
            /// </summary>
            private static string FormatRatio( double d1, double d2 )
            {
                return $"{UnitServices.GetStringWithoutUnit( ReferencedValues.Empty, d1, DalleVex.Core.Unit.dB, DalleVex.Core.Unit.dB )}/{UnitServices.GetStringWithoutUnit( ReferencedValues.Empty, d2, DalleVex.Core.Unit.dB, DalleVex.Core.Unit.dB )}";
            }

            /// <summary>
            /// Compares the stored int index with newValue, so a change is queued only when the
            /// index differs.
            /// </summary>
            protected override void AddStatebaseChange( object newValue, IList< StatebaseChange > changes )
            {
                // Don't set statevars when not needed. Improves performance.
                if ( !GetValue().Equals( newValue ) )
                {
                    changes.Add( new ScalarChange( StateVariable, newValue ) );
                }
            }

            public override string[] Values
            {
                get
                {
                    return InvokeServices.DoInvoke( () =>
                    {
                        // With no selected signal or no crosstalk tones, the list holds a single
                        // NaN/NaN entry so index 0 and the -1 fallback still resolve.
                        MultitoneSignal selectedSignal = _context.Settings.SelectedSignal.Value;
                        if ( selectedSignal == null || selectedSignal.NumCrosstalkTones == 0 )
                        {
                            return new string[] { FormatRatio( double.NaN, double.NaN ) };
                        }

                        // Rows 0 and 1 of the table are read as parallel arrays; entry i pairs
                        // [0][i] with [1][i], and the count comes from row 0.
                        var names = new string[selectedSignal.CrosstalkToneTable[0].Length];
                        for ( var i = 0; i < names.Length; i++ )
                        {
                            names[i] = FormatRatio( selectedSignal.CrosstalkToneTable[0][i], selectedSignal.CrosstalkToneTable[1][i] );
                        }

                        return names;
                    } );
                }
            }

            [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.Deserialize | TransferInfoDisplayFlags.Serialize )]
            public string Value
            {
                // An index of -1 shows the first entry; any other index reads Values at that
                // position, so an index beyond the list throws.
                get => InvokeServices.DoInvoke( () => _indexVar.Value == -1 ? Values[0] : Values[_indexVar.Value] );
                set => InvokeServices.DoInvoke( () =>
                {
                    var automaticValues = new List< string >( Values );
                    // A string not in the current list stores -1.
                    _indexVar.Value = automaticValues.IndexOf( value );
                } );
            }

            /// <summary>
            /// The list is rebuilt from the selected signal, so its change event is the list change
            /// event.
            /// </summary>
            public event EventHandler ListChanged
            {
                add => _context.Settings.SelectedSignal.ValueChanged += value;
                remove => _context.Settings.SelectedSignal.ValueChanged -= value;
            }
        }
    }

    /// <summary>
    /// Tone meter result that always carries a Ratio parameter, keeps crosstalk tones in its tone
    /// list and hides the tone choice when inactive.
    /// </summary>
    internal class RatioToneMeterResult : ToneMeterResult, IRatioToneMeterGraph
    {
        private RatioToneMeterKind _resultKind;

        public RatioToneMeterResult( ResultParameters resultParameters, RatioToneMeterKind config )
            : base( resultParameters, config, config.RatioType, false, true )
        {
            _resultKind = config;
        }

        protected override void Dispose( bool disposing )
        {
            _resultKind = null;
            base.Dispose( disposing );
        }

        /// <summary>
        /// Reads and writes the ratio state variable directly rather than through RatioTypeSetting.
        /// </summary>
        [TransferInfo( DisplayFlags = TransferInfoDisplayFlags.None )]
        public MultitoneLevelRatioType RatioType
        {
            get => InvokeServices.DoInvoke( () => _resultKind.RatioType.Value );
            set => InvokeServices.DoInvoke( () => _resultKind.RatioType.Value = value );
        }
    }

    [ComVisible( false )]
    public class MultitoneSignalTrigger : MarshalByRefObject, IMultitoneSignalTrigger
    {
        /// <summary>
        /// Integer setting offering a fixed list of match percentages.
        /// </summary>
        public class MatchPercentSetting : IntSetting
        {
            private static readonly string[] values;

            static MatchPercentSetting()
            {
                // Built once per type: 16 entries from 25 in steps of 5, so the list runs 25, 30 …
                // 100.
                values = new string[16];
                int val = 25;
                for ( int i = 0; i < values.Length; i++ )
                {
                    values[i] = val.ToString();
                    val += 5;
                }
            }

            public MatchPercentSetting( IIntKind_ReadWrite sv )
                : base( sv )
            { }

            public override string[] Values => values;
        }

        public MatchPercentSetting matchSetting { get; private set; }
        public DoubleSetting toleranceSetting { get; private set; }

        /// <summary>
        /// Creates both settings from the context's trigger state variables and registers each with
        /// the report callback, passing false.
        /// </summary>
        internal MultitoneSignalTrigger( MultitoneContext context, Action< ReportLabel, ISetting, bool > addSettingToReport )
        {
            matchSetting = new MatchPercentSetting( context.Settings.TriggerToneMatchPercent );
            addSettingToReport( ReportLabel.PercentMatch, matchSetting, false );

            // Precision 0 makes the tolerance setting work with whole numbers.
            toleranceSetting = new DoubleSetting( context.Settings.TriggerToneLevelTolerance, context.UnitReferences ) { Precision = 0 };
            addSettingToReport( ReportLabel.SignalToNoiseRatioTolerance, toleranceSetting, false );
        }

        public int ToneMatchPercent
        {
            get => matchSetting.Value;
            set => matchSetting.Value = value;
        }

        public double ToneSignalToNoiseRatio
        {
            get => toleranceSetting.Value;
            set => toleranceSetting.Value = value;
        }

        /// <summary>
        /// Disposes both settings and clears them; calling it twice throws because the fields are
        /// already null.
        /// </summary>
        public void Dispose()
        {
            matchSetting.Dispose();
            matchSetting = null;

            toleranceSetting.Dispose();
            toleranceSetting = null;
        }
    }
}
