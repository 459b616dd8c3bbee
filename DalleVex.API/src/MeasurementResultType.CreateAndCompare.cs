using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalleVex.API
{
  /// <summary>
  ///    A measurement result type is used by the <see cref="APDalleVex.GetResult"/> method to identify the type of 
  ///    result data desired.
  /// </summary>
  public partial class MeasurementResultType : MarshalByRefObject
  {
    /// <summary>
    /// Each instance takes the next Id. Equality includes Id, so two separately built instances are
    /// never equal, even when every other field matches.
    /// </summary>
    private MeasurementResultType(string name, string displayName, AxisDataType xAxis, AxisDataType dataAxis, ResultDisplayType displayType, bool isDerived)
    {
      Id = ++_nextId;
      _resultName = string.Intern(name);
      Name = string.Intern(displayName);
      XAxis = xAxis;
      DataAxis = dataAxis;
      IsDerived = isDerived;
      DisplayType = displayType;
    }

    /// <summary>
    ///    Creates a new measurement result type.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="displayName">The display name.</param>
    /// <param name="xAxis">The X axis type.</param>
    /// <param name="dataAxis">The data axis type.</param>
    /// <param name="isDerived">Is derived?</param>
    /// <param name="displayType">The result display type</param>
    /// <returns>The newly created measurement result type, or the existing type if one already exists with the same definition.</returns>
    /// <exception cref="APException">APError.MeasurementResultTypeNameAlreadyExists: A measurement result type already exists with the same name, but a different configuration.</exception>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static MeasurementResultType Create(string name, string displayName, AxisDataType xAxis, AxisDataType dataAxis, ResultDisplayType displayType, bool isDerived)
    {
      MeasurementResultType type;
      if (_resultTypeLookup.TryGetValue(name, out type))
      {
        if (Matches(type, name, displayName, xAxis, dataAxis, displayType, isDerived))
        {
          return type;
        }
        // This check ignores both the derived flag and the display type. A request that differs
        // only in those returns the registered type with its original values, not the requested
        // ones.
        if (MatchesIgnoreDerived(type, name, displayName, xAxis, dataAxis, displayType))
        {
          return type;
        }

        // Reached only when the name is registered but the axes, display name or name text differ.
        throw new APException(ApiResourceService.GetString(APError.MeasurementResultTypeNameAlreadyExists), APError.MeasurementResultTypeNameAlreadyExists);
      }

      // Matches compares names ignoring case, so this scan can return a registered type whose name
      // differs only in case from the key just missed.
      foreach (MeasurementResultType registered in Elements)
      {
        if (Matches(registered, name, displayName, xAxis, dataAxis, displayType, isDerived))
        {
          return registered;
        }
      }

      type = new MeasurementResultType(name, displayName, xAxis, dataAxis, displayType, isDerived);
      // Registered only after the checks above. A later call with the same name reuses this
      // instance or throws.
      _resultTypeLookup[name] = type;
      return type;
    }

    private static bool MatchesIgnoreDerived(MeasurementResultType resultType, string name, string displayName, AxisDataType xAxis, AxisDataType dataAxis, ResultDisplayType displayType)
    {
      if (xAxis == resultType.XAxis &&
         dataAxis == resultType.DataAxis &&
         string.Compare(displayName, resultType.Name, StringComparison.InvariantCultureIgnoreCase) == 0 &&
         string.Compare(name, resultType.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        return true;
      }
      return false;
    }

    private static bool Matches(MeasurementResultType resultType, string name, string displayName, AxisDataType xAxis, AxisDataType dataAxis, ResultDisplayType displayType, bool isDerived)
    {
      if (xAxis == resultType.XAxis &&
          dataAxis == resultType.DataAxis &&
          string.Compare(displayName, resultType.Name, StringComparison.InvariantCultureIgnoreCase) == 0 &&
          isDerived.Equals(resultType.IsDerived) &&
          displayType == resultType.DisplayType &&
          string.Compare(name, resultType.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    ///    True for a result type shown as a meter.
    /// </summary>
    public bool IsMeter()
    {
      return DisplayType == ResultDisplayType.Meter;
    }

    /// <summary>
    ///    True for a result type shown as an XY graph.
    /// </summary>
    public bool IsXy()
    {
      return DisplayType == ResultDisplayType.Xy;
    }

    /// <summary>
    ///    Converts to string.
    /// </summary>
    /// <returns>The string value of the result type.</returns>
    public override string ToString()
    {
      // Returns the internal name, not the display name. Matches relies on this when it compares
      // the name.
      return _resultName;
    }

    /// <summary>
    ///    Determines whether the specified <see cref="object" /> is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
    /// <returns>
    ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Both sides are cast to object, so this is a reference check and does not call the
      // overloaded == again.
      if ((object)this == obj)
      {
        return true;
      }
      if (obj.GetType() != GetType())
      {
        return false;
      }
      return Equals((MeasurementResultType)obj);
    }

    /// <summary>
    ///    Determines whether the specified measurement result type is equal to this instance.
    /// </summary>
    /// <param name="obj1">The first result type.</param>
    /// <param name="obj2">The second result type.</param>
    /// <returns>
    ///   <c>true</c> if the specified measurement result type is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator ==(MeasurementResultType obj1, object obj2)
    {
      // The cast stops this operator from calling itself. With a null left side, the result is
      // true only if the right side is also null.
      if ((object)obj1 == null)
      {
        return obj2 == null;
      }
      return obj1.Equals(obj2);
    }

    /// <summary>
    ///    Determines whether the specified measurement result type is not equal to this instance.
    /// </summary>
    /// <param name="obj1">The first result type.</param>
    /// <param name="obj2">The second result type.</param>
    /// <returns>
    ///   <c>true</c> if the specified measurement result type is not equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator !=(MeasurementResultType obj1, object obj2)
    {
      return !(obj1 == obj2);
    }

    /// <summary>
    ///    Determines whether the specified others are equal.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>true if is equal, otherwise false.</returns>
    public bool Equals(MeasurementResultType other)
    {
      // Name is compared case-sensitively here, while Matches ignores case.
      if ((object)other == null)
      {
        return false;
      }
      return XAxis == other.XAxis &&
             DataAxis == other.DataAxis &&
             String.Equals(Name, other.Name) &&
             IsDerived.Equals(other.IsDerived) &&
             DisplayType == other.DisplayType &&
             Equals(Id, other.Id);
    }

    /// <summary>
    ///    Gets the hash code.
    /// </summary>
    /// <returns>The unique hash code.</returns>
    public override int GetHashCode()
    {
      // Zero means the hash has not been computed yet. A hash that works out to zero is recomputed
      // on each call, with the same result.
      if (_hashCode == 0)
      {
        _hashCode = (int)XAxis;
        // Multiplying by 397 and XOR-ing mixes each field into the hash. For example, XAxis 1 and
        // DataAxis 2 give 1*397 ^ 2 = 399.
        _hashCode = (_hashCode * 397) ^ (int)DataAxis;
        _hashCode = (_hashCode * 397) ^ (Name == null ? 0 : Name.GetHashCode());
        _hashCode = (_hashCode * 397) ^ (int)Id;
        _hashCode = (_hashCode * 397) ^ IsDerived.GetHashCode();
        _hashCode = (_hashCode * 397) ^ (int)DisplayType;
      }
      return _hashCode;
    }

    /// <summary>
    ///    Gets the elements.
    /// </summary>
    /// <value>
    ///    The elements.
    /// </value>
    public static IEnumerable<MeasurementResultType> Elements
    {
      get
      {
        return _resultTypeLookup.Values;
      }
    }
  }
}
