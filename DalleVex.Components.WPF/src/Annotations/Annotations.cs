using System;

#pragma warning disable 1591

namespace DalleVex.Components.WPF.Annotations {
  /// <summary>
  /// AllowMultiple lets a method carry several contract attributes at once, and Inherited passes
  /// them on to overrides.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
  public sealed class ContractAnnotationAttribute : Attribute {
    /// <summary>
    /// Forwards with forceFullStates set to false.
    /// </summary>
    public ContractAnnotationAttribute([NotNull] string contract)
      : this(contract, false) {}

    /// <summary>
    /// Stores both values unchanged; the contract string is not parsed or checked here.
    /// </summary>
    public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates) {
      Contract = contract;
      ForceFullStates = forceFullStates;
    }

    public string Contract { get; private set; }

    public bool ForceFullStates { get; private set; }
  }

  /// <summary>
  /// AllowMultiple is false, so any target can carry this attribute at most once.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
  public sealed class UsedImplicitlyAttribute : Attribute {
    /// <summary>
    /// Each shorter constructor fills the flag it lacks with Default and forwards to the
    /// two-argument constructor, which is the only place the properties are set.
    /// </summary>
    public UsedImplicitlyAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) {}

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
      : this(useKindFlags, ImplicitUseTargetFlags.Default) {}

    public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags) {}

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags) {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    public ImplicitUseKindFlags UseKindFlags { get; private set; }
    public ImplicitUseTargetFlags TargetFlags { get; private set; }
  }

  /// <summary>
  /// Only classes can carry this attribute.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
  public sealed class MeansImplicitUseAttribute : Attribute {
    /// <summary>
    /// Uses the same constructor chaining as UsedImplicitlyAttribute, ending in the two-argument
    /// constructor.
    /// </summary>
    public MeansImplicitUseAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) {}

    public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags)
      : this(useKindFlags, ImplicitUseTargetFlags.Default) {}

    public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags) {}

    public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags) {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    [UsedImplicitly]
    public ImplicitUseKindFlags UseKindFlags { get; private set; }

    [UsedImplicitly]
    public ImplicitUseTargetFlags TargetFlags { get; private set; }
  }

  /// <summary>
  /// AllowMultiple is not given, so it keeps the default of false.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = true)]
  public sealed class HtmlElementAttributesAttribute : Attribute {
    public HtmlElementAttributesAttribute() {}

    /// <summary>
    /// Stores name unchanged.
    /// </summary>
    public HtmlElementAttributesAttribute([NotNull] string name) {
      Name = name;
    }

    [NotNull]
    public string Name { get; private set; }
  }
}
