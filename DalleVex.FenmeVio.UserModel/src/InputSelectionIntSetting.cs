/*
 * Presents an input selection as an index into the setup context's input settings. Each entry is
 * shown as the resource string of that input's effective connector. At construction the setting
 * subscribes to every input's EffectiveInputConnector and re-raises those changes as its own
 * ValueChanged, so displayed names refresh even when the index stays the same. Dispose detaches
 * from the same InputSettings array, which must still hold the same inputs at that point.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System;
    using System.Collections.Generic;
    using DalleVex.API;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.FenmeVio.UserModel.Measurements;
    using static DalleVex.Common.InvokeServices;
    using DalleVex.Core;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using DalleVex.Om.StatebaseServices;

    public class InputSelectionIntSetting : IntSetting, IListSetting
    {
        private SignalPathSetupContext _setup;

        public InputSelectionIntSetting(IIntKind_ReadWrite sv, SignalPathSetupContext setup)
            : base(sv)
        {
            _setup = setup;
            foreach (SignalPathInputConnectorSettingsKind sv2 in _setup.InputSettings)
            {
                sv2.EffectiveInputConnector.ValueChanged += EffectiveInputConnectorOnValueChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            foreach (SignalPathInputConnectorSettingsKind sv2 in _setup.InputSettings)
            {
                sv2.EffectiveInputConnector.ValueChanged -= EffectiveInputConnectorOnValueChanged;
            }

            _setup = null;
            base.Dispose(disposing);
        }

        private void EffectiveInputConnectorOnValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entries follow the order of InputSettings, so position i in this array is the name for
        /// Value i.
        /// </summary>
        public override string[] Values =>
            DoInvoke(() =>
            {
                var list = new List<string>();
                for (int i = 0; i < _setup.InputSettings.Length; i++)
                {
                    list.Add(_setup.InputSettings[i].EffectiveInputConnector.Value.ToResourceString());
                }

                return list.ToArray();
            });

        public TelviRixInputSelection InputValue
        {
            // Converts between the stored index and the selection type through the
            // ToInputSelection and ToIndex extensions.
            get { return Value.ToInputSelection(); }
            set { Value = value.ToIndex(); }
        }

        public override string Text
        {
            get
            {
                // The stored index is used directly to index InputSettings, so it must lie within
                // the array.
                return DoInvoke(
                    () => { return _setup.InputSettings[Value].EffectiveInputConnector.Value.ToResourceString(); });
            }
            set
            {
                DoInvoke(() =>
                {
                    // Matches names case-insensitively in the current culture and takes the first
                    // match. When OnBeforeValueChanged returns true the index is left unchanged,
                    // and in both cases the search ends there. A name that matches no input throws
                    // an InvalidParameter exception.
                    for (int i = 0; i < _setup.InputSettings.Length; i++)
                    {
                        if (string.Compare(_setup.InputSettings[i].EffectiveInputConnector.Value.ToResourceString(),
                                value, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            if (!OnBeforeValueChanged())
                            {
                                Value = i; 
                            }

                            return;
                        }
                    }

                    throw ApiExtensions.MakeException(APError.InvalidParameter);
                });
            }
        }
    }
}
