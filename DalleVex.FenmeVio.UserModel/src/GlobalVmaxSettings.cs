/*
 * Exposes the eight per-connector Vmax limits held in a GlobalVmaxKind as IDoubleSetting objects
 * and offers connector-keyed methods to read, set, enable and disable them. Every connector-keyed
 * method runs its body through InvokeServices.DoInvoke and picks the matching GlobalVmaxKind
 * member with a switch over VmaxConnectorType. Writes are built as a list of StatebaseChange
 * objects that always ends with an ApplyVmax change, and the list is handed to
 * OmManager.Instance.CommitMultipleChanges. Level conversions go through UnitServices with the
 * shared referenced-unit values, and the two ATA offset connectors always use OffsetUnit instead
 * of the caller's unit.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;
using ArgumentOutOfRangeException = System.ArgumentOutOfRangeException;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Owns the DoubleSetting wrappers it creates and must be disposed to release them; the
    /// GlobalVmaxKind and the unit-reference variable are only borrowed.
    /// </summary>
    public class GlobalVmaxSettings : MarshalByRefObject, IDisposable, IGlobalVMaxSettings
    {
        /// <summary>
        /// Source of every Vmax value, enable flag, unit and the ApplyVmax trigger read or written
        /// below.
        /// </summary>
        private readonly GlobalVmaxKind _gVmax;
        /// <summary>
        /// Referenced unit values passed to each DoubleSetting and to every UnitServices.GetDouble
        /// conversion.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> _units;

        /// <summary>
        /// One setting per Vmax level variable in GlobalVmaxKind; each is created in the
        /// constructor and set to null in Dispose(bool).
        /// </summary>
        private DoubleSetting _analogUnbalancedSetting;
        private DoubleSetting _analogBalancedSetting;
        private DoubleSetting _speakerSetting;
        private DoubleSetting _ataLevelSetting;
        private DoubleSetting _ataPosOffsetSeting;
        private DoubleSetting _ataNegOffsetSeting;
        private DoubleSetting _powerAmpSetting;
        private DoubleSetting _headPhoneAmpSetting;

        /// <summary>
        /// Both arguments are stored as given and not checked for null; gVmax is dereferenced
        /// straight away, so a null gVmax fails here.
        /// </summary>
        internal GlobalVmaxSettings(GlobalVmaxKind gVmax, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _gVmax = gVmax;
            _units = unitReferences;

            // Each setting pairs one level variable with the same unit references, so all eight
            // convert units against one shared reference set.
            _analogUnbalancedSetting = new DoubleSetting(gVmax.AnalogUnbalancedVmax, unitReferences);
            _analogBalancedSetting = new DoubleSetting(gVmax.AnalogBalancedVmax, unitReferences);
            _speakerSetting = new DoubleSetting(gVmax.SpeakerVmax, unitReferences);
            _ataLevelSetting = new DoubleSetting(gVmax.AtaLevelVmax, unitReferences);
            _ataPosOffsetSeting = new DoubleSetting(gVmax.AtaPositiveOffsetVmax, unitReferences);
            _ataNegOffsetSeting = new DoubleSetting(gVmax.AtaNegativeOffsetVmax, unitReferences);
            _powerAmpSetting = new DoubleSetting(gVmax.PowerAmpVmax, unitReferences);
            _headPhoneAmpSetting = new DoubleSetting(gVmax.HeadPhoneVmax, unitReferences);
        }

        /// <summary>
        /// Standard dispose pattern; suppressing finalization is harmless even though the class
        /// declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Hands out the underlying GlobalVmaxKind itself, so callers can reach the variables
        /// directly and bypass the settings.
        /// </summary>
        public GlobalVmaxKind GMax
        {
            get { return _gVmax; }
        }

        /// <summary>
        /// Disposes each of the eight settings and clears its field, so after Dispose the
        /// IDoubleSetting getters return null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag gates all the work; with false nothing is released, since every
            // field here is a managed object.
            if( disposing)
            {
                _analogUnbalancedSetting.Dispose();
                _analogUnbalancedSetting= null;
                _analogBalancedSetting.Dispose();
                _analogBalancedSetting = null;
                _speakerSetting.Dispose();
                _speakerSetting = null;
                _ataLevelSetting.Dispose();
                _ataLevelSetting = null;
                _ataPosOffsetSeting.Dispose();
                _ataPosOffsetSeting = null;
                _ataNegOffsetSeting.Dispose();
                _ataNegOffsetSeting = null;
                _powerAmpSetting.Dispose();
                _powerAmpSetting = null;
                _headPhoneAmpSetting.Dispose();
                _headPhoneAmpSetting = null;
            }
        }

        /// <summary>
        /// Same reference object that the constructor gave to every DoubleSetting.
        /// </summary>
        public ICustomKind_ReadOnly<ReferencedValues> RefUnits { get { return _units; } }

        /// <summary>
        /// Both unit getters read the current statebase value on each call, so they follow later
        /// unit changes instead of caching them.
        /// </summary>
        public Unit DisplayUnit { get { return _gVmax.DisplayUnit.Value; } }
        public Unit OffsetUnit { get { return _gVmax.OffsetUnit.Value; } }

        public IDoubleSetting AnalogUnbalanced { get { return _analogUnbalancedSetting; } }

        /// <summary>
        /// Builds, but does not commit, the change that sets ApplyVmax; EnableVmax and SetVmax
        /// append it after their own change.
        /// </summary>
        public StatebaseChange GetForceChange(bool clipValues)
        {
            // clipValues picks the behavior: true gives ForceAndClipValues, false gives
            // ForceVmaxWithoutClipping.
            return new ScalarChange(_gVmax.ApplyVmax, clipValues ? GlobalVmaxKind.ApplyVmaxBehavior.ForceAndClipValues : GlobalVmaxKind.ApplyVmaxBehavior.ForceVmaxWithoutClipping);
        }

        public IDoubleSetting AnalogBalanced { get { return _analogBalancedSetting; } }

        public IDoubleSetting Speaker { get { return _speakerSetting; } }

        public IDoubleSetting AtaLevel { get { return _ataLevelSetting; } }

        public IDoubleSetting AtaPosOffset { get { return _ataPosOffsetSeting; } }

        public IDoubleSetting AtaNegOffset { get { return _ataNegOffsetSeting; } }

        public IDoubleSetting PowerAmplifier { get { return _powerAmpSetting; } }

        public IDoubleSetting HeadPhoneAmplifier { get { return _headPhoneAmpSetting; } }

        /// <summary>
        /// Enables or disables a vmax.
        /// </summary>
        /// <param name="connectorType">The type of connector to enable / disable</param>
        /// <param name="enabled">Whether Vmax is enabled</param>
        /// <param name="clipValues">If true, the generator levels will be clipped to the current settings,
        /// otherwise error indicators will be triggered if Vmax is exceeded</param>
        public void EnableVmax(VmaxConnectorType connectorType, bool enabled, bool clipValues)
        {
            // The switch, list building and commit all run inside the DoInvoke body, so the enable
            // flag and the ApplyVmax change are committed in one call.
            InvokeServices.DoInvoke(() =>
            {
                // Holds exactly two changes when the switch succeeds: the enable flag for the
                // chosen connector, then the force change.
                var changes = new System.Collections.Generic.List<StatebaseChange>();

                switch (connectorType)
                {
                    case VmaxConnectorType.AnalogUnbalanced:
                        changes.Add(new ScalarChange(_gVmax.AnalogUnbalancedVmaxEnabled, enabled));
                        break;
                    case VmaxConnectorType.AnalogBalanced:
                        changes.Add(new ScalarChange(_gVmax.AnalogBalancedVmaxEnabled, enabled));
                        break;
                    case VmaxConnectorType.Speaker:
                        changes.Add(new ScalarChange(_gVmax.SpeakerVmaxEnabled, enabled));
                        break;
                    case VmaxConnectorType.DigitalAtaLevel:
                        changes.Add(new ScalarChange(_gVmax.AtaLevelEnable, enabled));
                        break;
                    case VmaxConnectorType.DigitalAtaOffsetPositive:
                        changes.Add(new ScalarChange(_gVmax.AtaPositiveOffsetEnable, enabled));
                        break;
                    case VmaxConnectorType.DigitalAtaOffsetNegative:
                        changes.Add(new ScalarChange(_gVmax.AtaNegativeOffsetEnable, enabled));
                        break;
                    case VmaxConnectorType.PowerAmplifierInput:
                        changes.Add(new ScalarChange(_gVmax.PowerAmpVmaxEnabled, enabled));
                        break;
                    case VmaxConnectorType.HeadphoneConnector:
                        changes.Add(new ScalarChange(_gVmax.HeadPhoneAmpVmaxEnabled, enabled));
                        break;
                    // Any value outside the eight handled connectors throws inside the body before
                    // anything is committed.
                    default:
                        throw new ArgumentOutOfRangeException("connectorType");
                }

                // Appended after the enable change so the ApplyVmax trigger comes last in the
                // list; for example EnableVmax(Speaker, true, false) commits SpeakerVmaxEnabled =
                // true followed by ApplyVmax = ForceVmaxWithoutClipping.
                changes.Add(GetForceChange(clipValues));
                // Commits the whole list in a single CommitMultipleChanges call instead of setting
                // each variable separately.
                OmManager.Instance.CommitMultipleChanges(changes);
            });
        }

        /// <summary>
        /// Returns whether a Vmax channel is enabled or not.
        /// </summary>
        /// <param name="connectorType">The Vmax channel to check whether it's enabled</param>
        /// <returns>True if enabled, false if not</returns>
        public bool IsVmaxEnabled(VmaxConnectorType connectorType)
        {
            // Only reads values, so it builds no change list and triggers no ApplyVmax.
            return InvokeServices.DoInvoke(() =>
            {
                switch (connectorType)
                {
                    case VmaxConnectorType.AnalogUnbalanced:
                        return _gVmax.AnalogUnbalancedVmaxEnabled.Value;
                    case VmaxConnectorType.AnalogBalanced:
                        return _gVmax.AnalogBalancedVmaxEnabled.Value;
                    case VmaxConnectorType.Speaker:
                        return _gVmax.SpeakerVmaxEnabled.Value;
                    case VmaxConnectorType.DigitalAtaLevel:
                        return _gVmax.AtaLevelEnable.Value;
                    case VmaxConnectorType.DigitalAtaOffsetPositive:
                        return _gVmax.AtaPositiveOffsetEnable.Value;
                    case VmaxConnectorType.DigitalAtaOffsetNegative:
                        return _gVmax.AtaNegativeOffsetEnable.Value;
                    case VmaxConnectorType.PowerAmplifierInput:
                        return _gVmax.PowerAmpVmaxEnabled.Value;
                    case VmaxConnectorType.HeadphoneConnector:
                        return _gVmax.HeadPhoneAmpVmaxEnabled.Value;
                    // Same connector coverage as EnableVmax; an unhandled value throws
                    // ArgumentOutOfRangeException.
                    default:
                        throw new ArgumentOutOfRangeException("connectorType");
                }
            });
        }

        /// <summary>
        /// Sets the Vmax amount for a specific connector type
        /// </summary>
        /// <param name="connectorType">The connector type for which we will set Vmax</param>
        /// <param name="level">The vmax level</param>
        /// <param name="unit">The unit (or null for display unit) that is being given in <paramref name="level"/></param>
        /// <param name="clipValues">
        /// <para>If true, the generator amplitudes will be clipped to conform to Vmax.</para>
        /// <para>If false, errors will be indicated in the generator if Vmax is exceeded</para>
        /// </param>
        public void SetVmax(VmaxConnectorType connectorType, double level, string unit, bool clipValues)
        {
            // Converts the caller's level into each variable's own unit before building the
            // change, so the stored value always stays in the variable's unit.
            InvokeServices.DoInvoke(() =>
            {
                // Both null and an empty string mean the current display unit; anything else must
                // be resolved by UnitServices.GetUnitFromStringExact.
                var argUnit = string.IsNullOrEmpty(unit) ? _gVmax.DisplayUnit.Value : UnitServices.GetUnitFromStringExact(unit);
                var changes = new System.Collections.Generic.List<StatebaseChange>();

                // Converts from argUnit to the target variable's unit; for example
                // SetVmax(Speaker, 2.0, null, true) converts 2.0 from DisplayUnit to
                // SpeakerVmax.Unit, then adds the ForceAndClipValues change.
                switch (connectorType)
                {
                    case VmaxConnectorType.AnalogUnbalanced:
                        changes.Add(new ScalarChange(_gVmax.AnalogUnbalancedVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.AnalogUnbalancedVmax.Unit)));
                        break;
                    case VmaxConnectorType.AnalogBalanced:
                        changes.Add(new ScalarChange(_gVmax.AnalogBalancedVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.AnalogBalancedVmax.Unit)));
                        break;
                    case VmaxConnectorType.Speaker:
                        changes.Add(new ScalarChange(_gVmax.SpeakerVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.SpeakerVmax.Unit)));
                        break;
                    case VmaxConnectorType.DigitalAtaLevel:
                        changes.Add(new ScalarChange(_gVmax.AtaLevelVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.AtaLevelVmax.Unit)));
                        break;
                    case VmaxConnectorType.DigitalAtaOffsetPositive:
                        // The two offset connectors ignore argUnit and treat level as being in
                        // OffsetUnit, so the unit argument has no effect on them, though a
                        // non-empty one is still resolved first.
                        changes.Add(new ScalarChange(_gVmax.AtaPositiveOffsetVmax, UnitServices.GetDouble(_units.Value, level, _gVmax.OffsetUnit.Value, _gVmax.AtaPositiveOffsetVmax.Unit)));
                        break;
                    case VmaxConnectorType.DigitalAtaOffsetNegative:
                        changes.Add(new ScalarChange(_gVmax.AtaNegativeOffsetVmax, UnitServices.GetDouble(_units.Value, level, _gVmax.OffsetUnit.Value, _gVmax.AtaNegativeOffsetVmax.Unit)));
                        break;
                    case VmaxConnectorType.PowerAmplifierInput:
                        changes.Add(new ScalarChange(_gVmax.PowerAmpVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.PowerAmpVmax.Unit)));
                        break;
                    case VmaxConnectorType.HeadphoneConnector:
                        changes.Add(new ScalarChange(_gVmax.HeadPhoneVmax, UnitServices.GetDouble(_units.Value, level, argUnit, _gVmax.HeadPhoneVmax.Unit)));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("connectorType");
                }

                // The force change is appended last, as in EnableVmax, so the new level and the
                // ApplyVmax trigger go to CommitMultipleChanges together.
                changes.Add(GetForceChange(clipValues));
                OmManager.Instance.CommitMultipleChanges(changes);
            });
        }

        /// <summary>
        /// Gets the current vmax setting for a specified connector type.
        /// </summary>
        /// <param name="connectorType">The connector channel type whose Vmax setting we wish to get.</param>
        /// <param name="unit">A <see cref="Unit"/> to convert the vmax to, or null to use the display unit</param>
        /// <returns>
        /// Returns the vmax for the specified connector type on success.
        /// Otherwise throws an exception
        /// </returns>
        public double GetVmax(VmaxConnectorType connectorType, string unit)
        {
            // Mirror of SetVmax: converts from the variable's stored unit into the requested unit,
            // the opposite direction of SetVmax's conversion.
            return InvokeServices.DoInvoke(() =>
            {
                // Same unit rule as SetVmax: null or empty gives the display unit, and a non-empty
                // string is resolved even for the offset connectors that do not use it.
                var argUnit = string.IsNullOrEmpty(unit) ? _gVmax.DisplayUnit.Value : UnitServices.GetUnitFromStringExact(unit);
                switch (connectorType)
                {
                    case VmaxConnectorType.AnalogUnbalanced:
                        // Reads the current value and converts it from AnalogUnbalancedVmax.Unit
                        // to argUnit using the shared unit references.
                        return UnitServices.GetDouble(_units.Value, _gVmax.AnalogUnbalancedVmax.Value, _gVmax.AnalogUnbalancedVmax.Unit, argUnit);
                    case VmaxConnectorType.AnalogBalanced:
                        return UnitServices.GetDouble(_units.Value, _gVmax.AnalogBalancedVmax.Value, _gVmax.AnalogBalancedVmax.Unit, argUnit);
                    case VmaxConnectorType.Speaker:
                        return UnitServices.GetDouble(_units.Value, _gVmax.SpeakerVmax.Value, _gVmax.SpeakerVmax.Unit, argUnit);
                    case VmaxConnectorType.DigitalAtaLevel:
                        return UnitServices.GetDouble(_units.Value, _gVmax.AtaLevelVmax.Value, _gVmax.AtaLevelVmax.Unit, argUnit);
                    case VmaxConnectorType.DigitalAtaOffsetPositive:
                        // Offset limits are always returned in OffsetUnit, matching how SetVmax
                        // interprets offset levels, so a value read here can be passed back to
                        // SetVmax unchanged.
                        return UnitServices.GetDouble(_units.Value, _gVmax.AtaPositiveOffsetVmax.Value, _gVmax.AtaPositiveOffsetVmax.Unit, _gVmax.OffsetUnit.Value);
                    case VmaxConnectorType.DigitalAtaOffsetNegative:
                        return UnitServices.GetDouble(_units.Value, _gVmax.AtaNegativeOffsetVmax.Value, _gVmax.AtaNegativeOffsetVmax.Unit, _gVmax.OffsetUnit.Value);
                    case VmaxConnectorType.PowerAmplifierInput:
                        return UnitServices.GetDouble(_units.Value, _gVmax.PowerAmpVmax.Value, _gVmax.PowerAmpVmax.Unit, argUnit);
                    case VmaxConnectorType.HeadphoneConnector:
                        return UnitServices.GetDouble(_units.Value, _gVmax.HeadPhoneVmax.Value, _gVmax.HeadPhoneVmax.Unit, argUnit);
                    // Throws for any connector not handled above, so no default value is ever
                    // returned.
                    default:
                        throw new ArgumentOutOfRangeException("connectorType");
                }
            });
        }
    }
}
