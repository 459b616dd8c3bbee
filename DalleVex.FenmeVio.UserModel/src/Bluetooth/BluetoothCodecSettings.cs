/*
 * Builds the collection-level view of Bluetooth codec settings over one statebase collection
 * object. The abstract base owns that object and forwards codec inclusion, value caching and
 * change checks to it. It also orders the codec models by the collection's codec order. The
 * concrete class creates one model per codec from the collection's child settings and disposes
 * them all together. Count and the indexer run inside InvokeServices.DoInvoke, and both walk the
 * Codecs sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.BT;
using DalleVex.Common;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using static DalleVex.API.ApiExtensions;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public abstract class BluetoothCodecSettingsBase : MarshalByRefObject
    {
        protected readonly Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind Settings;

        protected BluetoothCodecSettingsBase(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settings)
        {
            Settings = settings;
        }

        protected abstract IEnumerable<BluetoothCodecModel> GetCodecModels();

        public bool IncludeCodec(BluetoothA2dpCodec codec)
        {
            return Settings.IncludeCodec(codec);
        }

        public abstract IBluetoothSbcCodecSettings Sbc { get; }
        public abstract IBluetoothAptxCodecSettings Aptx { get; }
        public abstract IBluetoothAptxLowLatencyCodecSettings AptxLowLatency { get; }
        public abstract IBluetoothAacCodecSettings Aac { get; }
        public abstract IBluetoothAptxHdCodecSettings AptxHd { get; }

        /// <summary>
        /// Fills a new list through Settings.CacheValues; the caller can later pass that list to
        /// AnyChanges.
        /// </summary>
        public IEnumerable<StatebaseChange> CacheValues()
        {
            var result = new List<StatebaseChange>();
            Settings.CacheValues(result);
            return result;
        }
        public bool AnyChanges(IEnumerable<StatebaseChange> changes)
        {
            return Settings.AnyChanges(changes);
        }

        public IEnumerable<BluetoothCodecModel> Codecs
        {
            get
            {
                // For each entry of GetCodecOrder, every model from GetCodecModels is tested with
                // Matches. The output therefore follows the collection's order, and a model
                // appears once for each entry it matches. Example: if the first entry matches only
                // the AAC model and the second matches only the SBC model, the result is AAC then
                // SBC. The query is deferred and re-runs on every enumeration.
                return Settings.GetCodecOrder().SelectMany(codecSettings => GetCodecModels(), (codecSettings, model) => new
                {
                    codecSettings,
                    model
                })
                    .Where(a => a.model.Matches(a.codecSettings))
                    .Select(a => a.model);
            }
        }

        public int Count
        {
            // Enumerates Codecs in full each time it is read.
            get { return InvokeServices.DoInvoke(() =>  Codecs.Count()); }
        }

        /// <summary>
        /// index is compared with each model's Priority, not with its position in Codecs, and the
        /// first model whose Priority equals index is returned.
        /// </summary>
        public IBluetoothCodecSettingsBase this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    foreach (var codec in Codecs)
                    {
                        if (codec.Priority == index)
                        {
                            return codec;
                        }
                    }
                    // Reached when no listed model has that Priority, including when Codecs is
                    // empty.
                    throw ApiExtensions.MakeException(APError.IndexOutOfRange);
                });
            }
        }
    }

    public class BluetoothCodecSettings : BluetoothCodecSettingsBase, IBluetoothCodecSettings, IDisposable
    {
        private SbcCodecModel _sbc;
        private AptxCodecModel _aptx;
        private AptxLowLatencyCodecModel _aptxLowLatency;
        private AacCodecModel _aac;
        private AptxHdCodecModel _aptxHd;

        /// <summary>
        /// Every model receives the same collection object plus its own child settings, and each
        /// model's constructor subscribes to that child's change event.
        /// </summary>
        public BluetoothCodecSettings(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settings) : base(settings)
        {
            _sbc = new SbcCodecModel(settings, settings.Sbc);
            _aptx = new AptxCodecModel(settings, settings.Aptx);
            _aptxLowLatency = new AptxLowLatencyCodecModel(settings, settings.AptxLowLatency);
            _aac = new AacCodecModel(settings, settings.Aac);
            _aptxHd = new AptxHdCodecModel(settings, settings.AptxHd);
        }

        protected override IEnumerable<BluetoothCodecModel> GetCodecModels()
        {
            // This array order is not the output order, because Codecs reorders by GetCodecOrder.
            // A new array is built on every call.
            return new BluetoothCodecModel[] { _sbc, _aptx, _aptxLowLatency, _aptxHd, _aac };
        }

        public override IBluetoothSbcCodecSettings Sbc
        {
            get { return _sbc; }
        }

        public override IBluetoothAptxCodecSettings Aptx
        {
            get { return _aptx; }
        }

        public override IBluetoothAptxLowLatencyCodecSettings AptxLowLatency
        {
            get { return _aptxLowLatency; }
        }

        public override IBluetoothAacCodecSettings Aac
        {
            get { return _aac; }
        }

        public override IBluetoothAptxHdCodecSettings AptxHd
        {
            get { return _aptxHd; }
        }

        /// <summary>
        /// Each model's Dispose unhooks its change handler and releases its cached selections; the
        /// reference is then dropped.
        /// </summary>
        public void Dispose()
        {
            _sbc.Dispose();
            _sbc = null;
            _aptx.Dispose();
            _aptx = null;
            _aptxLowLatency.Dispose();
            _aptxLowLatency = null;
            _aac.Dispose();
            _aac = null;
            _aptxHd.Dispose();
            _aptxHd = null;
        }
    }
}
