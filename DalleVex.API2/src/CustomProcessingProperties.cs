//  NOTE: This is an auto-generated file. Please do not modify.

using System.Security.Permissions;

namespace DalleVex.API
{
	#region CustomProcessingProperties

	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class CustomProcessingProperties
	{
		internal readonly ICustomProcessingProperties Instance;

		internal CustomProcessingProperties(ICustomProcessingProperties instance)
		{
			Instance = instance;
		}

		public string[] PropertyNames
		{
			get
			{
				return Instance.PropertyNames;
			}
		}

		public double GetDouble(string name)
		{
			return Instance.GetDouble(name);
		}

		public void SetDouble(string name, double val)
		{
			Instance.SetDouble(name, val);
		}

		public int GetInt(string name)
		{
			return Instance.GetInt(name);
		}

		public void SetInt(string name, int val)
		{
			Instance.SetInt(name, val);
		}

		public bool GetBool(string name)
		{
			return Instance.GetBool(name);
		}

		public void SetBool(string name, bool val)
		{
			Instance.SetBool(name, val);
		}

		public string GetString(string name)
		{
			return Instance.GetString(name);
		}

		public void SetString(string name, string val)
		{
			Instance.SetString(name, val);
		}

		public string[] GetStringValues(string name)
		{
			return Instance.GetStringValues(name);
		}

		public bool GetBoolArrayValue(string name, int index)
		{
			return Instance.GetBoolArrayValue(name, index);
		}

		public void SetBoolArrayValue(string name, int index, bool val)
		{
			Instance.SetBoolArrayValue(name, index, val);
		}

		public string GetPropertyType(string name)
		{
			return Instance.GetPropertyType(name);
		}
	}
	#endregion
}
