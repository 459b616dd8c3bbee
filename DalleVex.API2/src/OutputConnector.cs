using DalleVex.API;
using System;

namespace DalleVex.API
{
///
/// <summary>The OutputConnector class provides methods and properties to configure a OutputConnector instance.</summary>
///

/// \cond APIVIEWER
/// \if IGNORE
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
/// \endif
/// ---
public sealed class OutputConnector
{
/// \if IGNORE
	internal readonly DalleVex.API.IOutputConnector Instance;
	/// <summary>
	/// The constructor is internal and keeps the instance without a null check. Every member
	/// forwards to it directly and does not cast.
	/// </summary>
	internal OutputConnector(DalleVex.API.IOutputConnector instance) => this.Instance = instance;
/// \endif

	///
	/// <summary>Gets the friendly name of the output connector.</summary>
	///
	/// <value>The name of the output connector.</value>
	///
	///
	public string Name => this.Instance.Name;
	///
	/// <summary>Gets or sets the type of connector assigned to V1 output.</summary>
	///
	/// <value>A member of OutputConnectorType.</value>
	///
	///
	public DalleVex.API.OutputConnectorType Type
	{
		// The connector type is written straight to the instance. Read IsAnalog before setting
		// OutputConnectorType.Analog, since it reports whether that value can be set.
		get => this.Instance.Type;
		set => this.Instance.Type = value;
	}
	///
	/// <summary>Gets a value indicating whether the the Type property can be set to OutputConnectorType.Analog.</summary>
	///
	/// <value>True if the Type property can be set to OutputConnectorType.Analog, otherwise False.</value>
	///
	///
	public bool IsAnalog => this.Instance.IsAnalog;
}
/// \endcond
}
