/*
 * Wraps state variables as user-facing settings whose lists of choices are built at read time and
 * can change while the setting is alive. InputChannelSetting builds channel names from a signal
 * path input's variables and a channel count. It moves its subscriptions when the selected input
 * changes, and raises ChannelsChanged plus a text change on any such change.
 * FftLengthSamplesSetting keeps a list of allowed sample lengths that tracks a maximum, and sets a
 * performance warning when the current length is not in that list. The remaining enum settings
 * filter their choices by a length range, an arbitrary waveform flag or a maximum sample rate.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// A setting whose value is an input channel index and whose choices are channel names,
    /// optionally headed by one special entry stored as index -1.
    /// </summary>
    public class InputChannelSetting : IntSetting
    {
        /// <summary>
        /// With both getInputVars and inputVar, the names follow the selected input while the count
        /// stays on chCountVar. With either one missing, no input vars are held and names come from
        /// OmManager for input 0.
        /// </summary>
        public InputChannelSetting( IIntKind_ReadWrite sv, IIntKind_ReadOnly chCountVar,
            Func<int, ISignalPathSetupInputVars> getInputVars = null, IIntKind_ReadOnly inputVar = null )
            : base( sv )
        {
            _chCountSv = chCountVar;
            _chCountSv.ValueChanged += OnChannelCountChanged;

            _getInputVars = getInputVars;
            _inputVar = inputVar;
            if( _inputVar != null &&
                _getInputVars != null )
            {
                _inputVar.ValueChanged += InputVarOnValueChanged;
                // Setting this false keeps InputVarOnValueChanged from replacing _chCountSv, so
                // the caller's count variable stays in use across input changes.
                _getChannelCountFromInputVars = false;
                _spsInputVars = _getInputVars( _inputVar.Value );
                _spsInputVars.ChannelNamesChanged += OnChannelNamesChanged;
            }

            if( _singleInputChVar != null )
                _singleInputChVar.ValueChanged += OnChannelNamesChanged;
        }

        /// <summary>
        /// Binds to one fixed input index. Both the count and the names come from that input's
        /// variables, and nothing listens for an input change.
        /// </summary>
        public InputChannelSetting( IIntKind_ReadWrite sv, Func<int, ISignalPathSetupInputVars> getInputVars,
            int inputIndex, SpecialInputChannel specialInputChannel = SpecialInputChannel.NotShown )
            : base( sv )
        {
            _getInputVars = getInputVars;
            _spsInputVars = _getInputVars( inputIndex );
            _chCountSv = _spsInputVars.NumTraces;
            _chCountSv.ValueChanged += OnChannelCountChanged;
            _spsInputVars.ChannelNamesChanged += OnChannelNamesChanged;
            _specialInputChannel = specialInputChannel;
        }

        /// <summary>
        /// Follows inputVar. Because _getChannelCountFromInputVars stays true here, both the names
        /// and the count source are swapped whenever the selected input changes.
        /// </summary>
        public InputChannelSetting( IIntKind_ReadWrite sv, Func<int, ISignalPathSetupInputVars> getInputVars,
            IIntKind_ReadOnly inputVar, SpecialInputChannel specialInputChannel = SpecialInputChannel.NotShown )
            : base( sv )
        {
            _getInputVars = getInputVars;
            _inputVar = inputVar;
            _inputVar.ValueChanged += InputVarOnValueChanged;
            _spsInputVars = _getInputVars( _inputVar.Value );
            _chCountSv = _spsInputVars.NumTraces;
            _spsInputVars.ChannelNamesChanged += OnChannelNamesChanged;
            _specialInputChannel = specialInputChannel;
            _chCountSv.ValueChanged += OnChannelCountChanged;
        }

        /// <summary>
        /// Detaches from the old input's variables before fetching the new ones, so events from the
        /// previous input no longer reach this setting. Listeners are then notified once.
        /// </summary>
        private void InputVarOnValueChanged( object sender, EventArgs e )
        {
            if( _spsInputVars != null )
                _spsInputVars.ChannelNamesChanged -= OnChannelNamesChanged;

            // The count variable is only detached when it came from the input variables. The
            // caller's chCountVar stays subscribed for the life of the setting.
            if( _chCountSv != null &&
                _getChannelCountFromInputVars )
                _chCountSv.ValueChanged -= OnChannelCountChanged;

            _spsInputVars = _getInputVars( _inputVar.Value );

            _spsInputVars.ChannelNamesChanged += OnChannelNamesChanged;

            if( _getChannelCountFromInputVars )
            {
                _chCountSv = _spsInputVars.NumTraces;

                _chCountSv.ValueChanged += OnChannelCountChanged;
            }

            OnChannelsChanged();
        }

        private void OnChannelCountChanged( object sender, EventArgs e )
        {
            OnChannelsChanged();
        }

        private void OnChannelNamesChanged( object sender, EventArgs e )
        {
            OnChannelsChanged();
        }

        /// <summary>
        /// With no input variables, names come from OmManager for input 0. Otherwise ch indexes
        /// ChannelNames directly and must lie within it.
        /// </summary>
        protected virtual string GetInputChannelName( int ch )
        {
            if( _spsInputVars == null )
                return OmManager.Instance.GetInputChannelName( 0, ch );

            return _spsInputVars.ChannelNames[ch];
        }

        /// <summary>
        /// Rebuilt on each read. Example: 2 channels with a special entry shown gives three
        /// strings, the special text at index 0 and channel names 0 and 1 at indexes 1 and 2.
        /// </summary>
        public override string[] Values
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    int chCount = _chCountSv.Value;

                    int specialInputCount = _specialInputChannel == SpecialInputChannel.NotShown ? 0 : 1;

                    string[] result = new string[chCount + specialInputCount];

                    if( _specialInputChannel != SpecialInputChannel.NotShown )
                        result[0] = ResourceService.GetString( _specialInputChannel );

                    for( int i = 0; i < chCount; i++ )
                    {
                        string s = GetInputChannelName( i );

                        result[i + specialInputCount] = s;
                    }

                    return result;
                } );
            }
        }

        public event EventHandler ChannelsChanged;

        /// <summary>
        /// ChannelsChanged lets lists be rebuilt. The text change follows because the name for the
        /// current Value may have changed too.
        /// </summary>
        void OnChannelsChanged()
        {
            if( ChannelsChanged != null )
                ChannelsChanged( this, EventArgs.Empty );

            OnTextChanged( this, EventArgs.Empty );
        }

        public override string Text
        {
            get
            {
                // Value -1 stands for the special entry only when one is shown. Any other value is
                // looked up as a channel name.
                if( _specialInputChannel != SpecialInputChannel.NotShown &&
                    Value == -1 )
                    return ResourceService.GetString( _specialInputChannel );
                else
                    return GetInputChannelName( Value );
            }
            // Matches the text case-insensitively under the current culture against Values, then
            // removes the special-entry offset. Example: with the special entry shown, a match at
            // index 0 stores -1 and a match at index 2 stores 1. Text that matches nothing leaves
            // Value unchanged.
            set
            {
                string[] vals = Values;
                for( int i = 0; i < vals.Length; i++ )
                {
                    if( String.Compare( value, vals[ i] ,
                        StringComparison.CurrentCultureIgnoreCase ) == 0 )
                    { Value = _specialInputChannel != SpecialInputChannel.NotShown ? i - 1 : i; break; }
                }
            }
        }

        /// <summary>
        /// Detaches every handler before dropping the references, so the shared state variables
        /// keep no link to a disposed setting.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( _spsInputVars != null )
                _spsInputVars.ChannelNamesChanged -= OnChannelNamesChanged;

            _spsInputVars = null;
            if( _chCountSv != null )
                _chCountSv.ValueChanged -= OnChannelCountChanged;

            _chCountSv = null;

            if( _inputVar is not null )
                _inputVar.ValueChanged -= InputVarOnValueChanged;

            _inputVar = null;

            if( _singleInputChVar != null )
                _singleInputChVar.ValueChanged -= OnChannelNamesChanged;

            _singleInputChVar = null;
            _getInputVars = null;

            base.Dispose( disposing );
        }

        IIntKind_ReadOnly _chCountSv;
        readonly SpecialInputChannel _specialInputChannel;
        IIntKind_ReadOnly _inputVar;
        readonly bool _getChannelCountFromInputVars = true;
        ISignalPathSetupInputVars _spsInputVars;
        Func<int, ISignalPathSetupInputVars> _getInputVars;
        IIntKind_ReadOnly _singleInputChVar;
    }

    /// <summary>
    /// An integer FFT length setting with a list of lengths that are allowed up to a maximum. It
    /// warns when the current length is outside that list.
    /// </summary>
    public class FftLengthSamplesSetting : IntSetting, IIntSetting
    {
        public FftLengthSamplesSetting( IIntKind_ReadWrite stateVar, IIntKind_ReadOnly maxvalue )
            : base( stateVar )
        {
            _stateVariable = stateVar;
            _maxVar = maxvalue;
            _maxVar.ValueChanged += OnMaxValueChanged;
            _goodLengths = new();
            PopulateValues();
        }

        /// <summary>
        /// Rebuilt whenever the maximum changes. It walks FFTLength in Enum.GetValues order, which
        /// is ascending by underlying value.
        /// </summary>
        private void PopulateValues()
        {
            _goodLengths.Clear();
            FFTLength[] fftLengths = (FFTLength[])Enum.GetValues( typeof( FFTLength ) );
            for( int i = 0; i < fftLengths.Length; i++ )
            {
                if( fftLengths[i] == FFTLength.Length_8M )
                    continue;

                // Stops at the first length above the maximum, so no later enum value is
                // considered. BinarySearch in OnTextChanged expects this list in ascending order.
                if( fftLengths[i].LengthInSamples() > _maxVar.Value )
                    return;
                else
                    _goodLengths.Add( fftLengths[i].LengthInSamples() );
            }
        }

        private void OnMaxValueChanged( object sender, EventArgs e )
        {
            PopulateValues();
        }

        protected internal override void OnTextChanged( object sender, EventArgs e )
        {
            base.OnTextChanged( sender, e );

            // A negative BinarySearch result means the current length is not in the list, so the
            // warning text is set. A found length clears it to an empty string.
            PerformanceWarning = _goodLengths.BinarySearch( _stateVariable.Value ) < 0
                ? ResourceService.GetString( ResourceString.PerformanceLossLength )
                : string.Empty;
        }

        public event EventHandler FftLengthWarningChanged;
        string _performanceWarning;
        public string PerformanceWarning
        {
            get
            {
                return _performanceWarning;
            }
            // Raises FftLengthWarningChanged on every assignment, even when the text is unchanged,
            // and OnTextChanged assigns it each time.
            set
            {
                _performanceWarning = value;
                if( FftLengthWarningChanged != null )
                    FftLengthWarningChanged( this, EventArgs.Empty );
            }
        }

        protected override bool CanExecute( bool increment )
        {
            return CanExecute();
        }

        /// <summary>
        /// The step direction is ignored. Stepping is allowed whenever the state variable would be
        /// active.
        /// </summary>
        bool CanExecute()
        {
            return _stateVariable.IsActive( ActiveRuleType.WouldBeActive );
        }

        #region IIncrementalSetting Members

        public void NextOrPrev( bool incr )
        {
            if( incr ) Increment(); else Decrement();
        }

        /// <summary>
        /// The next length comes from Processing.Transforms.Fft.GoodLengths based on the current
        /// Value. The _goodLengths list is not consulted here.
        /// </summary>
        protected override void Increment()
        {
            Value = Processing.Transforms.Fft.GoodLengths.Increment( Value );
        }

        protected override void Decrement()
        {
            Value = Processing.Transforms.Fft.GoodLengths.Decrement( Value );
        }
        #endregion

        public override int Value
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return _stateVariable.Value;
                } );
            }
            set
            {
                // The assignment goes straight to the state variable through DoInvoke, with no
                // check against _goodLengths.
                InvokeServices.DoInvoke( () =>
                {
                    return _stateVariable.Value = value;
                } );
            }
        }

        public override string[] Values
        {
            get
            {
                // Every allowed length as a decimal string, in the same ascending order as the
                // list.
                return _goodLengths.Select( v => v.ToString() ).ToArray();
            }
        }

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
            // Unsubscribes from the maximum after base disposal, so a later change to the maximum
            // no longer repopulates this setting.
            _maxVar.ValueChanged -= OnMaxValueChanged;
        }

        IIntKind_ReadWrite _stateVariable;
        IIntKind_ReadOnly _maxVar;
        /// <summary>
        /// Per instance, so each setting's list follows its own maximum and is repopulated when
        /// that maximum changes.
        /// </summary>
        List<int> _goodLengths;
    }

    /// <summary>
    /// An EnumSetting for an FFT length, limited to the range between a minimum and a maximum length.
    /// </summary>
    public class FFTLengthSetting : EnumSetting<FFTLength>
    {
        public FFTLengthSetting( IEnumKind_ReadWrite<FFTLength> stateVar,
            IEnumKind_ReadOnly<FFTLength> maxLenStateVar )
            : base( stateVar )
        {
            // Without an explicit minimum, the lower bound is _4k.
            _minLen = FFTLength._4k;
            _maxLen = maxLenStateVar;
        }

        public FFTLengthSetting( IEnumKind_ReadWrite<FFTLength> stateVar, FFTLength minLength,
            IEnumKind_ReadOnly<FFTLength> maxLenStateVar )
            : base( stateVar )
        {
            _minLen = minLength;
            _maxLen = maxLenStateVar;
        }

        /// <summary>
        /// Override our Values so that we only return values within the range of min and max Len.
        /// </summary>
        public override string[] Values
        {
            get
            {
                List<string> result = new();

                // The bounds are compared as underlying enum integers, and both ends are
                // inclusive. The maximum is read fresh on each access, so the list follows its
                // state variable.
                int min = (int)_minLen;
                int max = (int)_maxLen.Value;

                FFTLength[] fftLengths = (FFTLength[])Enum.GetValues( typeof( FFTLength ) );
                for( int i = 0; i < fftLengths.Length; i++ )
                {
                    // Length_8M is never offered, even when it lies inside the range.
                    if( fftLengths[i] == FFTLength.Length_8M )
                        continue;

                    if( ((int)fftLengths[i]) >= min &&
                        ((int)fftLengths[i]) <= max )
                        result.Add( ResourceService.GetString( fftLengths[i] ) );
                }

                return result.ToArray();
            }
        }

        readonly FFTLength _minLen;
        readonly IEnumKind_ReadOnly<FFTLength> _maxLen;
    }

    /// <summary>
    /// An enum setting whose "Unknown" member is offered only while the arbitrary waveform flag is
    /// set.
    /// </summary>
    public class ExternalSignalSetting<ConstrainingSignalType> : EnumSetting<ConstrainingSignalType>
    {
        public ExternalSignalSetting( IEnumKind_ReadWrite<ConstrainingSignalType> stateVar,
            IBoolKind_ReadOnly arbActive )
            : base( stateVar )
        {
            isArbWfmActive = arbActive;
        }

        public override string[] Values
        {
            get
            {
                var values = new List<string>();
                var enumValues = Enum.GetValues( typeof( ConstrainingSignalType ) );
                foreach( Enum val in enumValues )
                {
                    // Compares member names, so exactly the member named "Unknown" depends on
                    // isArbWfmActive. All other members are always listed, localized.
                    if( val.ToString().CompareTo( "Unknown" ) != 0 )  // keep all but unknown
                        values.Add( ResourceService.GetString( val ) );
                    else if( isArbWfmActive.Value )
                        values.Add( ResourceService.GetString( val ) );
                }

                return values.ToArray();
            }
        }

        public override string Text
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    return ResourceService.GetString( Value as Enum );
                } );
            }
            // Searches every member, "Unknown" included, for an exact, case-sensitive match on the
            // localized string, then hands that string to the base Text. Unmatched text is
            // ignored.
            set
            {
                InvokeServices.DoInvoke( () =>
                {
                    var enumValues = Enum.GetValues( typeof( ConstrainingSignalType ) );
                    foreach( var vObj in enumValues )
                    {
                        var newValue = ResourceService.GetString( (Enum)vObj );
                        if( newValue == value )
                        {
                            base.Text = newValue;
                            break;
                        }
                    }
                } );
            }
        }

        IBoolKind_ReadOnly isArbWfmActive;
    }

    /// <summary>
    /// Setting for enum with filter depending on the Max sample rate for analyzer.
    /// </summary>
    public class SignalAnalyzerBandwidthSetting : EnumSetting<SignalAnalyzerBandwidthType>
    {
        /// <summary>
        /// Lists bandwidth choices up to a maximum sample rate.
        /// </summary>
        internal SignalAnalyzerBandwidthSetting( IEnumKind_ReadWrite<SignalAnalyzerBandwidthType> bwEnum,
            IDoubleKind_ReadOnly maxSampleRate )
            : base( bwEnum )
        {
            _bwEnumSV = bwEnum;
            _maxSampleRateToDisplay = maxSampleRate;
        }

        public override string[] Values
        {
            get
            {
                return InvokeServices.DoInvoke( () =>
                {
                    // MinSampleRate is always kept. Other members are kept only when their
                    // SampleRate() is at most the current maximum, which is re-read on every
                    // access.
                    return Enum.GetValues( _bwEnumSV.EnumType ).Cast<SignalAnalyzerBandwidthType>().Where(
                        enumValue => enumValue == SignalAnalyzerBandwidthType.MinSampleRate ||
                        enumValue.SampleRate() <= _maxSampleRateToDisplay.Value ).Select(
                        enumValue => ResourceService.GetString( enumValue ) ).ToArray();
                } );
            }
        }

        readonly IEnumKind_ReadWrite<SignalAnalyzerBandwidthType> _bwEnumSV;
        readonly IDoubleKind_ReadOnly _maxSampleRateToDisplay;
    }
}
