/*
 * Exposes the reference-level sequence settings of one signal path. One is a flag that runs
 * regulation in the sequence, and the other names which other signal path to copy reference levels
 * from. The copy source is stored in a state variable as a GUID string, but callers read and write
 * it as a signal path name. SignalPathRefSetting does that translation by scanning the statebase's
 * signal paths on every access. Dispose releases both settings and clears their references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class ReferenceLevelsSequenceSettings : MarshalByRefObject, IReferenceLevelsSequenceSettings
    {
        public BoolSetting AutoSetGeneratorLevelSetting { get; private set; }
        public StringSetting SignalPathNameSetting { get; private set; }

        /// <summary>
        /// Maps between the GUID string kept in the state variable and the signal path name shown
        /// to users. It also keeps the owning path's own GUID so that path can be left out of the
        /// offered choices.
        /// </summary>
        private class SignalPathRefSetting : StringSetting
        {
            private readonly string _signalPathGuid;
            private readonly IStringKind_ReadWrite _stateVar;
            public SignalPathRefSetting(IStringKind_ReadWrite var, string thisSignalPathGuid)
                : base(var)
            {
                _signalPathGuid = thisSignalPathGuid;
                _stateVar = var;
            }

            public override string[] Values
            {
                get
                {
                    // The localized "None" entry always comes first. Then each signal path whose
                    // setup GUID differs, case-insensitively, from the owner's is added, so a path
                    // never lists itself as a copy source.
                    var sps = new List<string> { ResourceService.ToResourceString(ResourceString.ComboList_None) };
                    foreach (var sp in OmManager.Instance.Statebase.SignalPaths.Items)
                    {
                        var ctx = sp.SignalPathSetup;
                        if (String.Compare(ctx.ContextGuid.ToString(), _signalPathGuid, StringComparison.InvariantCultureIgnoreCase) != 0)
                        {
                            sps.Add(ctx.SignalPath.Name.Value);
                        }
                    }
                    return sps.ToArray();
                }
            }
            public override string Text
            {
                get
                {
                   // Reads the state inside InvokeServices.DoInvoke. The empty GUID maps to
                   // "None", and a GUID matching a signal path's setup context gives that path's
                   // name. A GUID matching no path falls back to base.Text.
                   return InvokeServices.DoInvoke(() =>
                   {
                       var var = _stateVar.Value;
                       if (String.Compare(Guid.Empty.ToString(), var, StringComparison.InvariantCultureIgnoreCase) == 0)
                       {
                           return ResourceService.ToResourceString(ResourceString.ComboList_None);
                       }
                       else
                       {
                           foreach (var sp in OmManager.Instance.Statebase.SignalPaths.Items)
                           {
                               if (String.Compare(sp.SignalPathSetup.ContextGuid.ToString(), var, StringComparison.InvariantCultureIgnoreCase) == 0)
                               {
                                   return sp.Name.Value;
                               }
                           }
                       }
                       return base.Text;
                   });
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                    {
                        // The "None" text, in any letter case, is stored as the empty GUID, which
                        // the getter turns back into "None".
                        if (String.Compare(ResourceService.ToResourceString(ResourceString.ComboList_None), value, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            _stateVar.Value = Guid.Empty.ToString();
                            return;
                        }
                        // The first path whose name matches case-insensitively wins, and its setup
                        // GUID is stored. This lookup does not skip the owning path. A name
                        // matching no path is handed to base.Text unchanged.
                        foreach (var sp in OmManager.Instance.Statebase.SignalPaths.Items)
                        {
                            var ctx = sp.SignalPathSetup;
                            if (String.Compare(ctx.SignalPath.Name.Value, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                _stateVar.Value = ctx.ContextGuid.ToString();
                                return;
                            }
                        }
                        base.Text = value;
                    });
                }
            }
        }
        private readonly Guid _contextGuid;

        internal ReferenceLevelsSequenceSettings(SignalPathSetupContext context)
        {
            // The flag wraps RunRegulationInSequence. The name setting wraps CopyFromGuid and
            // receives the owner's ContextGuid as the GUID to exclude.
            AutoSetGeneratorLevelSetting = new BoolSetting(context.RunRegulationInSequence);
            SignalPathNameSetting = new SignalPathRefSetting(context.CopyFromGuid, context.ContextGuid.ToString());
            _contextGuid = context.ContextGuid;
        }

        #region IReferenceLevelsSequenceSettings Members

        public bool AutoSetGeneratorLevel
        {
            get { return AutoSetGeneratorLevelSetting.Value; }
            set { AutoSetGeneratorLevelSetting.Value = value; }
        }

        public string[] SignalPaths
        {
            // Values reads the global statebase, so the list is built through
            // InvokeServices.DoInvoke, and it is rebuilt on every call.
            get { return InvokeServices.DoInvoke(() => SignalPathNameSetting.Values); }
        }
        public string CopyReferencesFromSignalPath
        {
            get { return SignalPathNameSetting.Value; }
            set { SignalPathNameSetting.Value = value; }
        }

        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            AutoSetGeneratorLevelSetting.Dispose();
            AutoSetGeneratorLevelSetting = null;
            SignalPathNameSetting.Dispose();
            SignalPathNameSetting = null;
        }

        #endregion
    }
}
