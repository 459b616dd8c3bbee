/*
 * Exposes an ArbWithInternalGeneratorBaseKind<T> state object through IPesqPolqaGenerator,
 * covering case-insensitive waveform selection, waveform file loading, type items, report output
 * and a signal description. Most accessors run through InvokeServices.DoInvoke against the wrapped
 * state. An _isAverage flag, fixed at construction, limits the type items to the first entry and
 * leaves waveform details out of reports.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;

using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Wave;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Common;
using AS = DalleVex.FenmeVio.State;
using RPT = DalleVex.FenmeVio.Reports;


namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class PesqPolqaGenerator<T> : BaseGenerator, IPesqPolqaGenerator
        where T : struct
    {
        ArbWithInternalGeneratorBaseKind<T> _generator;

        readonly bool _isAverage;
        public bool IsAverage { get { return _isAverage; } }

        public IBoolKind_ReadOnly BitExactAvailable { get; private set; }

        internal PesqPolqaGenerator(SignalPathSetupContext setup, ArbWithInternalGeneratorBaseKind<T> gen, bool isAverage, IBoolKind_ReadOnly bitExactAvailable) :
            base(setup, gen, gen.IsGenFile)
        {
            _generator = gen;
            BitExactAvailable = bitExactAvailable;

            _isAverage = isAverage;
            ICustomKind_ReadOnly<ReferencedValues> units = setup.UnitReferences;
            InternalWaveformSettings = new WaveformFileSettings(_generator.ArbWfmSettings, units);
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            // The waveform name and file settings are written only when the output is not external
            // and the generator is not averaging. Base settings are written afterwards in every
            // case.
            if (!SetupContext.IsOutputExternal.Value && !_isAverage)
            {
                section.AddSetting(RPT.ReportLabel.PesqTpWaveform, Waveform);
                InternalWaveformSettings.SerializeReportSettings(section);
            }
            base.SerializeReportSettings(section);
        }

        protected override bool IsBitExact
        {
            get
            {
                return _generator.ArbWfmSettings.ComputedBitExact.Value;
            }
        }

        public string Waveform
        {
            get 
            {
                return InvokeServices.DoInvoke<string>(() =>
                    {
                        return WaveformNames[_generator.ActiveWaveformIndex];
                    });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Uses the same rules as the multitone Waveform setter, but with an ordinal
                    // ignore-case comparison. Setting the current name does nothing, the first
                    // match sets the index only if it changed, and a name with no match throws.
                    if (string.Compare(Waveform, value, StringComparison.OrdinalIgnoreCase) == 0)
                        return;
                    for (int i = 0; i < WaveformNames.Length; i++)
                    {
                        if (string.Compare(value, WaveformNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (_generator.ActiveWaveformIndex != i)
                                _generator.ActiveWaveformIndex = i;
                            return;
                        }
                    }
                    throw ApiExtensions.MakeException(APError.InvalidStateItemName);
                });
            }
        }

        public string[] WaveformNames
        {
            get 
            {
                return InvokeServices.DoInvoke<string[]>(() =>
                    {
                        return _generator.WaveformNames;
                    });
            }
        }

        public IWaveformFileSettings WaveformFileSettings
        {
            get { return InternalWaveformSettings; }
        }

        public void LoadWaveformFile(string fileName)
        {
            InvokeServices.DoInvoke(() => 
            {
                // API loads pass fromAPI as true and do not replace an existing file. The overload
                // below passes replaceIfExists through.
                BaseSineGenerator.LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, true, false);
            });
        }

        internal void LoadWaveformFromBlobInfo(WfmBlobInfo blobInfo)
        {
            _generator.LoadWaveformFromBlobHandle(blobInfo.Bh, true);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() =>
            {
                BaseSineGenerator.LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, true, replaceIfExists);
            });
        }

        public void CreateNewGeneratorItem()
        {
            // Not available on PESQ, we simply ignore.
        }

        public void LoadWaveformFileFromUI(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                // UI loads pass fromAPI as false and never replace an existing file.
                BaseSineGenerator.LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, false, false);
            });
        }

        public WaveformFileSettings InternalWaveformSettings { get; private set; }

        public List<GeneratorTypeItem> GetTypeItemList()
        {
            if (_isAverage)
            {
                // When averaging, a new one-element list holds only the first item from the state.
                // Example: if the state has three items, only the first is returned.
                return new List<GeneratorTypeItem>(new GeneratorTypeItem[] { _generator.GetTypeItemList()[0] });
            }
            return _generator.GetTypeItemList();
        }

        public int ActiveGeneratorTypeIndex
        {
            get 
            {
                return _generator.GeneratorTypeIndex;
            }
            set
            {
                // The index is mapped to a waveform name and then set through Waveform. An index
                // outside WaveformNames throws IndexOutOfRangeException.
                this.Waveform = WaveformNames[value];
            }
        }

        public string OpenFilesFilter
        {
            get 
            {
                return ResourceService.GetString(FileFilter.PolqaTpFileFilter);
            }
        }

        public event EventHandler SignalDefinitionChanged
        {
            add { _generator.SignalChanged += value; }
            remove { _generator.SignalChanged -= value; }
        }

        public bool IsGeneratorTypeInternal
        {
            get
            {
                return InvokeServices.DoInvoke<bool>(() =>
                {
                    // The generator counts as internal when it is not playing from a file, which
                    // is the inverse of IsGenFile.
                    return (!_generator.IsGenFile.Value);
                });
            }
        }

        public string Description
        {
            get
            {
                return InvokeServices.DoInvoke<string>(() =>
                {
                    return _generator.SignalDescription;
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check lets a repeated call skip disposing the settings again. The
            // references are cleared before base.Dispose runs.
            if (InternalWaveformSettings != null)
                InternalWaveformSettings.Dispose();
            InternalWaveformSettings = null;
            BitExactAvailable = null;
            _generator = null;
            base.Dispose(disposing);
        }
    }
}
