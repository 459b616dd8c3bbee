using System;
using System.Runtime.InteropServices;
using System.Threading;
using DalleVex.Common.Asio;
using DalleVex.Common.Asio.Delegates;
using Buffer = DalleVex.Common.Asio.Buffer;

namespace DalleVex.Asio
{
  // Baseline class for generators.
  public class BaseGen
  {
    HandleGenTrigDelegate _onGenTrig;

    protected BaseGen(HandleGenTrigDelegate onGenTrig)
    {
      _onGenTrig = onGenTrig;
    }

    protected void OnGenTrig(double trigPos)
    {
      if (_onGenTrig != null)
      {
        _onGenTrig(trigPos);
      }
    }
  }

  // ARB implementation (but not the native code)
  public partial class ArbGen : BaseGen
  {
    const int MAXASIOCHANNELS = 16;
    const int ARBWAVEFORMLENGTHMAX = 33554432;

    enum ArbState
    {
      Delaying,
      Playing,
      Off
    };

    unsafe int* _waveformBuf;
    object _lockGen;
    uint _loopFlag;
    uint _framesUntilLoop;
    bool _intTriggerPending;
    uint _numFramesUntilIntTrigger;
    uint _lastArbGo;
    ArbState[] _arbState;
    uint[] _sampleCounter;
    uint[] _framesUntilStateChange;
    bool _isPacked;
    uint _waveformBufSize;

    public unsafe ArbGen(HandleGenTrigDelegate onGenTrig) : base(onGenTrig)
    {
      _loopFlag = 0;
      _framesUntilLoop = 0;
      _intTriggerPending = false;
      _numFramesUntilIntTrigger = 0;
      _lastArbGo = 0;
      _arbState = new ArbState[MAXASIOCHANNELS];
      _sampleCounter = new uint[MAXASIOCHANNELS];
      _framesUntilStateChange = new uint[MAXASIOCHANNELS];
      _isPacked = false;
      // The buffer is sized for the maximum waveform length of 2^25 ints, which is 128 MiB. The
      // byte count still fits the int cast used in the allocation.
      _waveformBufSize = ARBWAVEFORMLENGTHMAX * sizeof(int);
      _waveformBuf = (int*)Marshal.AllocHGlobal((int)_waveformBufSize).ToPointer();
      _lockGen = new object();
      for (int channel = 0; channel < MAXASIOCHANNELS; channel++)
      {
        _arbState[channel] = ArbState.Off;
      }
      GC.KeepAlive(this);
    }


    public unsafe void GenerateSamples(void*[] outputBuffers, uint numFrames, GeneratorSettings settings, int sampleType, int numMappedChannels)
    {
      try
      {
        Monitor.Enter(_lockGen);
        uint runningCount = 0;

        // Restart the waveform at each loop point that falls within this request.
        while (_loopFlag > 0)
        {
          // The loop point lies beyond this request.
          if (_framesUntilLoop >= numFrames)
          {
            break;
          }
          GenerateInterval(outputBuffers, (int)runningCount, _framesUntilLoop, settings, sampleType, numMappedChannels);
          runningCount += _framesUntilLoop;
          numFrames -= _framesUntilLoop;
          RestartWaveform(settings);
        }
        GenerateInterval(outputBuffers, (int)runningCount, numFrames, settings, sampleType, numMappedChannels);
        // This reduction is done under the same lock as the restarts. When the loop flag is zero,
        // the countdown simply keeps running.
        _framesUntilLoop -= numFrames;
      }
      finally
      {
        Monitor.Exit(_lockGen);
      }
    }

    public unsafe void GenerateSamples(Buffer*[] outputBuffers, int doubleBufferIndex, uint numFrames, GeneratorSettings settings)
    {
      try
      {
        Monitor.Enter(_lockGen);
        uint runningCount = 0;

        // Restart the waveform at each loop point that falls within this request.
        while (_loopFlag > 0)
        {
          // The loop point lies beyond this request.
          if (_framesUntilLoop >= numFrames)
          {
            break;
          }
          GenerateInterval(outputBuffers, doubleBufferIndex, (int)runningCount, _framesUntilLoop, settings);
          runningCount += _framesUntilLoop;
          numFrames -= _framesUntilLoop;
          RestartWaveform(settings);
        }
        GenerateInterval(outputBuffers, doubleBufferIndex, (int)runningCount, numFrames, settings);
        _framesUntilLoop -= numFrames;
      }
      finally
      {
        Monitor.Exit(_lockGen);
      }
    }

    public void ChangeSettings(GeneratorSettings settings)
    {
      Monitor.Enter(_lockGen);
      if ((settings.genMode == GenMode.ARB) && (settings.arbGo != 0))
      {
        // A restart happens only when arbGo changes to a new nonzero value. Repeated settings with
        // the same arbGo leave playback running.
        if ((int)_lastArbGo != settings.arbGo)
        {
          _lastArbGo = (uint)settings.arbGo;
          _loopFlag = settings.arbLoopFlag;
          RestartWaveform(settings);
        }
      }
      else
      {
        // Any other mode, or an arbGo of zero, stops every channel and clears the stored arbGo, so
        // the next nonzero arbGo restarts the waveform.
        for (int channel = 0; channel < MAXASIOCHANNELS; channel++)
        {
          _arbState[channel] = ArbState.Off;
        }
        _loopFlag = 0;
        _lastArbGo = 0;
      }
      Monitor.Exit(_lockGen);
    }

    void RestartWaveform(GeneratorSettings settings)
    {
      // Process the start delay: as a kind of state machine, per-channel.
      for (uint channel = 0; channel < MAXASIOCHANNELS; channel++)
      {
        _arbState[channel] = ArbState.Delaying;
        _framesUntilStateChange[channel] = (uint)settings.arbStartDelay[(int)channel];
      }

      // A zero or endless loop flag is taken as it is; otherwise one loop is counted down.
      if ((settings.arbLoopFlag == 0) || (settings.arbLoopFlag == UInt32.MaxValue))
      {
        _loopFlag = settings.arbLoopFlag;
      }
      else
      {
        _loopFlag--;
      }
      _framesUntilLoop = (uint)settings.arbLoopTime;
      _intTriggerPending = true;
      _numFramesUntilIntTrigger = (uint)settings.arbIntTriggerDelay;
    }
  }

  // SINE implementation.
  public class SineGen : BaseGen
  {
    uint m_sinePhase1;
    uint m_sinePhase2;
    int m_lastPhaseZx;

    public SineGen(HandleGenTrigDelegate onGenTrig) : base(onGenTrig)
    {
      m_sinePhase1 = 0;
      m_sinePhase2 = 0;
      m_lastPhaseZx = 0;
    }

    // Fills numFrames samples of a sine of sineFreq Hz, with a peak of sineLevel times full
    // scale, and reports each positive-going zero crossing as a trigger. The phase runs on from
    // one call to the next.
    public unsafe void GenerateSamples(double sineFreq, double sineLevel, double sampleRate, int* pBuffer, int numFrames)
    {
      uint phaseInc = QuantizeFreq(sineFreq, sampleRate);
      double peak = sineLevel * 2147483647.0;
      for (int x = 0; x < numFrames; x++)
      {
        // The phase is a fraction of a cycle in units of 2^-32.
        pBuffer[x] = (int)Math.Round(peak * Math.Sin(m_sinePhase1 * (2.0 * Math.PI / 4294967296.0)));
        m_sinePhase1 += phaseInc;
      }
      SearchZx(pBuffer, (uint)numFrames);
    }

    static uint QuantizeFreq(double freq, double sampleRate)
    {
      // The phase accumulator is 32-bit, so calculating the phase increment needs to use 64-bit.
      // There is a tradeoff here: either choose a sine frequency exactly, or choose no less than 1.
      double numNyquistBw = freq / sampleRate;
      // The ratio is capped just under Nyquist so the increment stays below 2^31 and the phase
      // never advances half a cycle or more per sample.
      if (numNyquistBw > 0.499)
      {
        numNyquistBw = 0.499;
      }
      // Scales the frequency ratio by 2^32 and rounds it to the nearest integer to get the
      // per-sample phase step. Example: 1 kHz at 48 kHz gives 0.0208333 * 4294967296 ≈ 89478485.
      double t = Math.Floor((numNyquistBw * 4.294967296e9) + 0.5);
      // A step of zero would freeze the phase, so very low frequencies are raised to the smallest
      // nonzero step instead of being matched exactly.
      if (t < 1.0)
      {
        t = 1.0;
      }
      return (uint)t;
    }

    static float FractionalZxPos(int theta1, float period)
    {
      return (float)((float)theta1 * (double)period);
    }

    static float FractionalZxNeg(int theta1, float period)
    {
      // Subtracting 2^31 shifts the phase by half a cycle, which measures the position relative to
      // the negative-going crossing.
      double wrapped = (float)theta1 - 2147483648.0;
      return (float)(wrapped * period);
    }

    unsafe void SearchZx(int* pStream, uint numFrames)
    {
      // Search for positive-going zero crossings in this fragment (start one sample back, from the prior fragment).
      // Call OnGenTrig for each such crossing, with trigger position as if outReg[0] is the zero position.
      if (numFrames > 0)
      {
        // The previous fragment might already have contained the zero crossing: use the prior call to this function.
        // Numerical examples: -1.4 to +1.3; -.5 to +.5; -1.1 to +1.7
        if ((m_lastPhaseZx <= 0) && (*pStream > 0))
        {
          OnGenTrig(0);
        }
        else
        {
          // numFrames is known to be positive here, so numFrames - 1 cannot wrap below zero.
          for (uint x = 0; x < (numFrames - 1); x++)
          {
            if ((*(pStream + x) <= 0) && (*(pStream + x + 1) > 0))
            {
              OnGenTrig(x + 1);
              break;
            }
          }
        }
        m_lastPhaseZx = *(pStream + numFrames - 1); // Save for the next fragment.
      }
    }
  }

  public class SquareGen : BaseGen
  {
    int m_counter;
    bool m_positive;

    public SquareGen(HandleGenTrigDelegate onGenTrig) : base(onGenTrig)
    {
      m_counter = 0;
      m_positive = true;
    }

    public unsafe void GenerateSamples(double squareFreq, double sampleRate, int* pBuffer, int numFrames)
    {
      // Number of samples in each half cycle.
      uint nSamplesUntilSwitch = QuantizeFreq(squareFreq, sampleRate);
      int numSamples, level, intCount;
      bool intPending = false;
      byte rising;

      intCount = 0;

      while (numFrames > 0)
      {
        // Check for completion of the previous half cycle.
        if (m_counter == 0)
        {
          m_counter = (int)nSamplesUntilSwitch;
          // The polarity flips at the end of each half cycle. rising is 1 exactly when the new half
          // cycle is positive, which is the rising edge used for the trigger.
          rising = m_positive ? (byte)0 : (byte)1;
          m_positive = Convert.ToBoolean(rising);

          // Only the first rising edge in a call is reported, at its frame offset within the
          // buffer.
          if ((rising != 0) && (intPending == false))
          {
            OnGenTrig(intCount);
            intPending = true; // Don't do it twice in one buffer.
          }
        }

        // Calculate the number of samples to process in this half cycle.
        numSamples = numFrames > m_counter ? m_counter : numFrames;

        // Full-scale value with the sign of this half cycle.
        uint mask = 0x7fffffff;
        // The negative level is -0x7fffffff, not int.MinValue, so both half cycles have the same
        // magnitude.
        level = m_positive ? (int)mask : (int)-mask;

        if (numSamples > 0)
        {
          for (int x = numSamples; x > 0; x--)
          {
            *pBuffer++ = level;
          }
        }

        intCount += numSamples;
        numFrames -= numSamples;
        m_counter -= numSamples;
      }
    }

    static uint QuantizeFreq(double freq, double sampleRate)
    {
      // Above one sixth of the sample rate, the half period is fixed at 3 samples.
      if (freq > (sampleRate / 6.0))
      {
        return 3;
      }
      // The half period is limited to 10800 samples.
      uint period = (uint)(sampleRate / (freq * 2.0));
      return (period <= 108*100) ? period : 108 * 100;
    }
  }

  public class BittestGen
  {
    int m_crcRem = -512;

    public BittestGen()
    {
    }

    public unsafe void GenerateSamples(int* pBuffer, int numFrames)
    {
      if (numFrames > 0)
      {
        while (0 < numFrames--)
        {
          int crcTempRem = m_crcRem;
          // Store the sign of the remainder for the following operation.
          uint remTopBit = (uint)crcTempRem >> 31;
          // Shift left one bit as the method for division by x.
          m_crcRem = crcTempRem <<= 1;
          // If the sign bit is negative, create a new remainder.
          if (Convert.ToBoolean(remTopBit))
          {
            // Feedback polynomial.
            m_crcRem = unchecked((int)0x8C76EF00) ^ crcTempRem;
          }
          // If the remainder is zero, force it back to its initial value.
          if (0 == m_crcRem)
          {
            m_crcRem = -512;
          }
          *pBuffer = m_crcRem;
          pBuffer++;
        }
      }
    }
  }

  public class WalkingBitsGen : BaseGen
  {
    int[] m_currentBit;
    int[] m_currentSampleInStep;

    public WalkingBitsGen(HandleGenTrigDelegate onGenTrig) : base(onGenTrig)
    {
      m_currentBit = new int[GeneratorSettings.MaxChannels];
      m_currentSampleInStep = new int[GeneratorSettings.MaxChannels];
      for (int channel = 0; channel < GeneratorSettings.MaxChannels; channel++)
      {
        m_currentBit[channel] = 0;
        m_currentSampleInStep[channel] = 0;
      }
    }

    public unsafe void GenerateSamples(int* pBuffer, int ch, int numFrames, int samplesPerStep, int numBits, [MarshalAs(UnmanagedType.U1)] bool walkingOnes)
    {
      // For n-bit data, the bit position walks from the LSB to the MSB.
      int value, bitInWord;
      // The numBits-bit word is shifted so its MSB sits in bit 31, which left-justifies it in the
      // 32-bit sample.
      uint leftShift = (uint)(32 - numBits);

      // The bit position persists per channel across calls, so the pattern continues seamlessly
      // between buffers. ch must be in 0..15.
      bitInWord = (1 << (m_currentBit[ch] % numBits));
      if (false == walkingOnes)
      {
        bitInWord = ~bitInWord;
      }

      for (int x = 0; x < numFrames; x++)
      {
        // The step advances at the start of the next sample, so each bit position is held for
        // exactly samplesPerStep samples.
        if (m_currentSampleInStep[ch] >= samplesPerStep)
        {
          m_currentSampleInStep[ch] = 0;
          m_currentBit[ch]++;
          bitInWord = (1 << (m_currentBit[ch] % numBits));
          if (false == walkingOnes)
          {
            bitInWord = ~bitInWord;
          }
          // Generate a trigger at a one-shifted-into-LSB for channel 0.
          if ((0 == ch) && (0 == (m_currentBit[0] % numBits)))
          {
            OnGenTrig(x);
          }
        }

        value = bitInWord << (int)leftShift;
        *pBuffer = value;
        pBuffer++;
        m_currentSampleInStep[ch]++;
      }
    }
  }

  public class ConstantValueGen
  {
    public ConstantValueGen()
    {
    }

    public unsafe void GenerateSamples(int* pBuffer, int numFrames, uint value)
    {
      if (numFrames > 0)
      {
        while (0 < numFrames--)
        {
          // For a constant value for output (typically, zero).
          *pBuffer++ = (int)value;
        }
      }
    }
  }
}
