// Stand-in for an ASIO audio device driver: the driver's interface (IAsio) and the structures that
// the host hands it (ASIOCallbacks, ASIOBufferInfo, ASIOChannelInfo). There is no audio device here:
// the stand-in offers InputChannels inputs and OutputChannels outputs of 32-bit samples at
// SampleRate, and once started it calls the host's buffer switch every BufferSize samples from a
// thread of its own, with each input playing back the output of the same number (a loopback).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void ASIOBufferSwitch(int doubleBufferIndex, int directProcess);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void ASIOSampleRateDidChange(double sampleRate);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate int ASIOMessage(int selector, int value, void* message, double* opt);

/// <summary>The host's entry points, as function pointers.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct ASIOCallbacks
{
    public IntPtr bufferSwitch;
    public IntPtr sampleRateDidChange;
    public IntPtr asioMessage;
}

/// <summary>One channel's double buffer: the host fills isInput and channelNum, the driver the buffers.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ASIOBufferInfo
{
    public int isInput;
    public int channelNum;
    public void* buffer0;
    public void* buffer1;
}

/// <summary>Description of one channel: the host fills channel and isInput, the driver the rest.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ASIOChannelInfo
{
    public int channel;
    public int isInput;
    public int isActive;
    public int channelGroup;
    public int type;
    public fixed sbyte name[32];
}

/// <summary>
/// The driver interface. Calls return 0 (ASE_OK) or a negative ASIO error code.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct IAsio
{
    const int ASE_OK = 0;
    const int ASE_InvalidParameter = -998;
    const int ASE_InvalidMode = -997;
    const int ASE_NoClock = -995;
    /// <summary>ASIOSTInt32LSB: every channel carries 32-bit samples.</summary>
    const int SampleTypeInt32LSB = 18;

    // Settings of the stand-in device; a driver takes them when it is created.
    public static int InputChannels = 2;
    public static int OutputChannels = 2;
    public static double SampleRate = 48000;
    public static int BufferSize = 512;
    public static readonly double[] SampleRates = { 44100, 48000, 88200, 96000, 176400, 192000 };

    IntPtr _driver;

    Driver D => (Driver)GCHandle.FromIntPtr(_driver).Target;

    /// <summary>Makes a driver for the given class id (this is where the host would create the COM object).</summary>
    public static IAsio* CreateInstance(Guid clsid)
    {
        var p = (IAsio*)Marshal.AllocHGlobal(sizeof(IAsio));
        p->_driver = GCHandle.ToIntPtr(GCHandle.Alloc(new Driver()));
        return p;
    }

    /// <summary>Stops the driver, frees its buffers and the interface itself.</summary>
    public int Release()
    {
        DisposeBuffers();
        GCHandle.FromIntPtr(_driver).Free();
        fixed (IAsio* self = &this)
        {
            Marshal.FreeHGlobal((IntPtr)self);
        }
        return ASE_OK;
    }

    public int Init(void* sysHandle) => ASE_OK;

    public int GetChannels(int* numInputChannels, int* numOutputChannels)
    {
        *numInputChannels = D.NumInputs;
        *numOutputChannels = D.NumOutputs;
        return ASE_OK;
    }

    /// <summary>One buffer each way.</summary>
    public int GetLatencies(int* inputLatency, int* outputLatency)
    {
        *inputLatency = D.BufferSize;
        *outputLatency = D.BufferSize;
        return ASE_OK;
    }

    public int GetBufferSize(int* minSize, int* maxSize, int* preferredSize, int* granularity)
    {
        *minSize = *maxSize = *preferredSize = D.BufferSize;
        *granularity = 0;
        return ASE_OK;
    }

    public int CanSampleRate(double sampleRate) => Array.IndexOf(SampleRates, sampleRate) >= 0 ? ASE_OK : ASE_NoClock;

    public int GetSampleRate(double* sampleRate)
    {
        *sampleRate = D.Rate;
        return ASE_OK;
    }

    /// <summary>Changes the rate; a host with buffers hears of a change through its callback.</summary>
    public int SetSampleRate(double sampleRate)
    {
        if (CanSampleRate(sampleRate) != ASE_OK)
        {
            return ASE_NoClock;
        }
        Driver d = D;
        if (d.Rate != sampleRate)
        {
            d.Rate = sampleRate;
            if (d.Callbacks != null)
            {
                Marshal.GetDelegateForFunctionPointer<ASIOSampleRateDidChange>(d.Callbacks->sampleRateDidChange)(sampleRate);
            }
        }
        return ASE_OK;
    }

    public int GetChannelInfo(ASIOChannelInfo* info)
    {
        Driver d = D;
        if (info->channel < 0 || info->channel >= (info->isInput != 0 ? d.NumInputs : d.NumOutputs))
        {
            return ASE_InvalidParameter;
        }
        info->isActive = d.Buffers.Exists(b => b.isInput == info->isInput && b.channelNum == info->channel) ? 1 : 0;
        info->channelGroup = 0;
        info->type = SampleTypeInt32LSB;
        string name = (info->isInput != 0 ? "Input " : "Output ") + (info->channel + 1);
        for (int i = 0; i < 32; i++)
        {
            info->name[i] = i < name.Length ? (sbyte)name[i] : (sbyte)0;
        }
        return ASE_OK;
    }

    /// <summary>Makes a double buffer of bufferSize samples for each channel and keeps the callbacks.</summary>
    public int CreateBuffers(ASIOBufferInfo* bufferInfos, int numChannels, int bufferSize, ASIOCallbacks* callbacks)
    {
        Driver d = D;
        for (int i = 0; i < numChannels; i++)
        {
            ASIOBufferInfo* b = bufferInfos + i;
            if (b->channelNum < 0 || b->channelNum >= (b->isInput != 0 ? d.NumInputs : d.NumOutputs))
            {
                return ASE_InvalidParameter;
            }
        }
        DisposeBuffers();
        d.BufferSize = bufferSize;
        for (int i = 0; i < numChannels; i++)
        {
            ASIOBufferInfo* b = bufferInfos + i;
            b->buffer0 = d.Allocate(bufferSize);
            b->buffer1 = d.Allocate(bufferSize);
            d.Buffers.Add(*b);
        }
        d.Callbacks = callbacks;
        return ASE_OK;
    }

    public int DisposeBuffers()
    {
        Driver d = D;
        Stop();
        foreach (ASIOBufferInfo b in d.Buffers)
        {
            Marshal.FreeHGlobal((IntPtr)b.buffer0);
            Marshal.FreeHGlobal((IntPtr)b.buffer1);
        }
        d.Buffers.Clear();
        d.Callbacks = null;
        return ASE_OK;
    }

    /// <summary>Starts calling the buffer switch, one buffer period apart.</summary>
    public int Start()
    {
        Driver d = D;
        if (d.Callbacks == null)
        {
            return ASE_InvalidMode;
        }
        if (d.Thread == null)
        {
            d.Running = true;
            d.Thread = new Thread(d.Run) { IsBackground = true, Name = "ASIO stand-in" };
            d.Thread.Start();
        }
        return ASE_OK;
    }

    /// <summary>Stops the buffer switches; once it returns, no call of the host is under way.</summary>
    public int Stop()
    {
        Driver d = D;
        Thread t = d.Thread;
        if (t != null)
        {
            d.Running = false;
            if (t != Thread.CurrentThread)
            {
                t.Join();
            }
            d.Thread = null;
        }
        return ASE_OK;
    }

    /// <summary>The host has filled its outputs; this driver takes them at the next period either way.</summary>
    public int OutputReady() => ASE_OK;

    sealed class Driver
    {
        public int NumInputs = InputChannels;
        public int NumOutputs = OutputChannels;
        public double Rate = SampleRate;
        public int BufferSize = IAsio.BufferSize;
        public readonly List<ASIOBufferInfo> Buffers = new List<ASIOBufferInfo>();
        public ASIOCallbacks* Callbacks;
        public Thread Thread;
        public volatile bool Running;

        public void* Allocate(int samples)
        {
            IntPtr p = Marshal.AllocHGlobal(samples * sizeof(int));
            for (int i = 0; i < samples; i++)
            {
                ((int*)p)[i] = 0;
            }
            return (void*)p;
        }

        /// <summary>
        /// Each period: the inputs of the half about to be handed over get the outputs that the host
        /// wrote into the other half in the period before, then the host's buffer switch runs.
        /// </summary>
        public void Run()
        {
            var bufferSwitch = Marshal.GetDelegateForFunctionPointer<ASIOBufferSwitch>(Callbacks->bufferSwitch);
            var clock = Stopwatch.StartNew();
            long periods = 0;
            int index = 0;
            while (Running)
            {
                foreach (ASIOBufferInfo input in Buffers)
                {
                    if (input.isInput == 0)
                    {
                        continue;
                    }
                    int* dst = (int*)(index == 0 ? input.buffer0 : input.buffer1);
                    ASIOBufferInfo output = Buffers.Find(b => b.isInput == 0 && b.channelNum == input.channelNum);
                    int* src = (int*)(index == 0 ? output.buffer1 : output.buffer0);
                    for (int i = 0; i < BufferSize; i++)
                    {
                        dst[i] = src == null ? 0 : src[i];
                    }
                }
                bufferSwitch(index, 1);
                index = 1 - index;
                periods++;
                // Wait for the next period.
                double due = periods * BufferSize * 1000.0 / Rate;
                int wait = (int)(due - clock.Elapsed.TotalMilliseconds);
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }
        }
    }
}
