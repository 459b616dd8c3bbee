using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;

namespace RegisterCustomProcessingLibrary
{
    /// <summary>
    /// What a custom processing plug-in is handed while its measurement computes: the
    /// measurement's settings, the references of its signal path, the project's variables, the
    /// instrument's demo mode and licensed options, unit conversion and the project items its
    /// settings name. Faults the plug-in reports make the run fail with them.
    /// </summary>
    public sealed class CustomProcessingComputeState : IAPxComputeState
    {
        private readonly IAPxPropertySet _settings;
        private readonly IReferencedValues _references;
        private readonly CustomProcessingPropertySetKind _properties;

        public CustomProcessingComputeState(IAPxPropertySet settings, IReferencedValues references, CustomProcessingPropertySetKind properties)
        {
            _settings = settings;
            _references = references ?? ReferencedValues.Empty;
            _properties = properties;
        }

        public string[] References
        {
            get
            {
                return Enum.GetValues(typeof(ReferenceID)).Cast<ReferenceID>()
                    .Where(id => _references.TryGetReference(id, out double value, out Unit unit))
                    .Select(id => id.ToString())
                    .ToArray();
            }
        }

        /// <summary>The value of a reference in its own unit; NaN for one the signal path does not set.</summary>
        public double GetReferenceValue(string referenceId)
        {
            return Enum.TryParse(referenceId, true, out ReferenceID id) && _references.TryGetReference(id, out double value, out Unit unit) ? value : double.NaN;
        }

        public IAPxPropertySet Settings
        {
            get { return _settings; }
        }

        public string ExpandVariableString(string input)
        {
            return OmManager.Instance.ExpandVariableString(input);
        }

        /// <summary>Sets a user variable of the project, adding it when there is none of that name.</summary>
        public void SetVariableString(string variableName, string variableValue)
        {
            UserVariableCollectionKind variables = OmManager.Instance.Statebase.UserVariables;
            UserVariableKind variable = variables.Items.FirstOrDefault(v => string.Equals(v.Name.Value, variableName, StringComparison.OrdinalIgnoreCase))
                                        ?? variables.Add(variableName);
            variable.Value.Value = variableValue ?? string.Empty;
        }

        public bool IsDemoMode
        {
            get { return OmManager.Instance.IsDemoMode; }
        }

        /// <summary>The options the instrument is licensed for, by name.</summary>
        public string[] InstalledOptions
        {
            get
            {
                return Enum.GetValues(typeof(TelviRixOption)).Cast<TelviRixOption>()
                    .Where(OmManager.Instance.IsOptionLicensed)
                    .Select(o => o.ToString())
                    .Distinct()
                    .ToArray();
            }
        }

        public double ConvertValue(double fromValue, string fromUnit, string toUnit)
        {
            return _references.ConvertTo(fromValue, UnitOf(fromUnit), UnitOf(toUnit));
        }

        public double[] ConvertValues(double[] fromValues, string fromUnit, string toUnit)
        {
            return _references.ConvertTo(fromValues, UnitOf(fromUnit), UnitOf(toUnit));
        }

        /// <summary>The project items the measurement's settings name.</summary>
        public string[] AttachedProjectItems
        {
            get { return AttachedItems.Select(h => h.Name).ToArray(); }
        }

        public string GetAttachedProjectItemType(string itemName)
        {
            return Item(itemName).Type.ToString();
        }

        public void ExportAttachedProjectItem(string itemName, string path)
        {
            BlobStore.Instance.SaveBlobToFile(Item(itemName), path);
        }

        /// <summary>The curve a project item holds (frequency in Hz, level as a ratio).</summary>
        public TelviRixXyData GetAttachedProjectItemXyData(string itemName)
        {
            OmDataArray curve = EqCurveFiles.Read(Item(itemName), _references);
            return new TelviRixXyData(new[] { curve.XValues.ToArray() }, "Hz", new[] { curve.YValues.ToArray() }, string.Empty);
        }

        private IEnumerable<BlobHandle> AttachedItems
        {
            get
            {
                return (_properties?.PropertyNames ?? Enumerable.Empty<string>())
                    .Select(name => (_properties.GetPropertyVar(name) as IProjectItemScalarKind)?.Value)
                    .Where(h => h != null);
            }
        }

        private BlobHandle Item(string itemName)
        {
            return AttachedItems.FirstOrDefault(h => h.MatchesName(itemName))
                   ?? throw ApiExtensions.MakeException(APError.InvalidParameter);
        }

        private static Unit UnitOf(string unit)
        {
            return UnitServices.GetUnitFromStringExact(unit ?? string.Empty, Unit.NoUnit);
        }
    }
}
