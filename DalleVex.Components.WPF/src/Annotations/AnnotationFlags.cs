using System;

#pragma warning disable 1591

namespace DalleVex.Components.WPF.Annotations {
  /// <summary>
  /// The marked value is never null.
  /// </summary>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
    AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event)]
  public sealed class NotNullAttribute : Attribute { }

  /// <summary>
  /// The marked method raises PropertyChanged; its string parameter, if any, names the property.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute {
    public NotifyPropertyChangedInvocatorAttribute() { }

    public NotifyPropertyChangedInvocatorAttribute([NotNull] string parameterName) {
      ParameterName = parameterName;
    }

    public string ParameterName { get; private set; }
  }

  /// <summary>
  /// How a symbol marked <see cref="UsedImplicitlyAttribute"/> is used.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags {
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,
    Assign = 2,
    InstantiatedWithFixedConstructorSignature = 4,
    InstantiatedNoFixedConstructorSignature = 8,
  }

  /// <summary>
  /// Which parts of a symbol marked <see cref="UsedImplicitlyAttribute"/> are used.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags {
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members
  }
}
