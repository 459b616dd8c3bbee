using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.Om.PpcLib;
using DalleVex.Om.RealTimeComm;
using TedsParser;

namespace DalleVex.TEDS
{
    /// <summary>
    /// A TEDS transducer (IEEE 1451.4) on one channel of one of the instrument's TEDS interfaces:
    /// its memory, and a user area where the system check keeps its values (Field=value lines).
    /// </summary>
    public interface ITedsDataModule
    {
        TedsScanModule Module { get; }
        TransducerTedsChannel Channel { get; }

        /// <summary>The transducer's TEDS memory; null when none answers.</summary>
        byte[] ReadMemory();

        /// <summary>The values kept in the transducer's user area (empty when none are).</summary>
        IDictionary<string, string> ReadUserData();

        void WriteUserData(IDictionary<string, string> values);
    }

    /// <summary>What was read from a transducer's TEDS: its basic TEDS, also as a name/value table.</summary>
    public class TedsAcquireResult
    {
        public TedsAcquireResult(BasicTeds basicData)
        {
            BasicData = basicData;
        }

        public BasicTeds BasicData { get; }

        public object[,] GetTabularData() => BasicData.GetTabularData();
    }

    /// <summary>Finds the TEDS transducers on the instrument's TEDS interfaces and reads them.</summary>
    public static class TedsManager
    {
        /// <summary>The instrument module that serves a TEDS interface; Auto picks the one the instrument has.</summary>
        public static TedsScanModule GetModuleFromInterfaceType(TedsInterfaceType interfaceType)
        {
            switch (interfaceType)
            {
                case TedsInterfaceType.TelviRix517:
                    return TedsScanModule.InternalMic;
                case TedsInterfaceType.TelviRix1701:
                    return TedsScanModule.Ata;
                case TedsInterfaceType.MicPowerModule:
                    return TedsScanModule.MicPowerModule;
                default:
                    HwInfo hw = InstrumentConnection.Current?.HardwareInfo;
                    if (hw != null && hw.Model == HwModel.TelviRix517)
                        return TedsScanModule.InternalMic;
                    if (hw != null && hw.TelviRix1701Supported)
                        return TedsScanModule.Ata;
                    return TedsScanModule.MicPowerModule;
            }
        }

        /// <summary>The transducer on a channel of an interface (micId numbers the microphone on a mic power module); null without an instrument.</summary>
        public static ITedsDataModule GetModule(TedsInterfaceType interfaceType, TransducerTedsChannel source, int micId)
        {
            InstrumentConnection instrument = InstrumentConnection.Current;
            if (instrument == null)
            {
                return null;
            }
            TedsScanModule module = GetModuleFromInterfaceType(interfaceType);
            int channel = module == TedsScanModule.MicPowerModule ? micId : (int)source;
            return new TedsDataModule(instrument, module, source, channel);
        }

        /// <summary>Reads a transducer's TEDS; throws a TEDS error when there is none.</summary>
        public static TedsAcquireResult Acquire(ITedsDataModule module, TransducerTedsChannel source)
        {
            byte[] memory = module?.ReadMemory();
            if (memory == null || memory.Length < 8)
            {
                throw ApiExtensions.MakeException(APError.TedsError, null, "No TEDS transducer answers on " + source + ".");
            }
            return new TedsAcquireResult(new BasicTeds(memory.Take(8).ToArray()));
        }

        private sealed class TedsDataModule : ITedsDataModule
        {
            private readonly InstrumentConnection _instrument;
            private readonly int _channel;

            public TedsDataModule(InstrumentConnection instrument, TedsScanModule module, TransducerTedsChannel source, int channel)
            {
                _instrument = instrument;
                Module = module;
                Channel = source;
                _channel = channel;
            }

            public TedsScanModule Module { get; }
            public TransducerTedsChannel Channel { get; }

            public byte[] ReadMemory() => _instrument.ReadTeds(Module.ToString(), _channel);

            public IDictionary<string, string> ReadUserData()
            {
                byte[] area = _instrument.ReadTedsUserArea(Module.ToString(), _channel) ?? new byte[0];
                return Encoding.ASCII.GetString(area)
                    .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => line.Split(new[] { '=' }, 2))
                    .Where(parts => parts.Length == 2)
                    .ToDictionary(parts => parts[0], parts => parts[1]);
            }

            public void WriteUserData(IDictionary<string, string> values)
            {
                string text = string.Concat(values.Select(v => v.Key + "=" + v.Value + "\n"));
                _instrument.WriteTedsUserArea(Module.ToString(), _channel, Encoding.ASCII.GetBytes(text));
            }
        }
    }
}
