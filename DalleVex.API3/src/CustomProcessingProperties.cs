/*
 * Exposes a named, typed property bag to COM clients. Each getter and setter, keyed by property
 * name, goes straight to the wrapped ICustomProcessingProperties. Nothing is cached or checked
 * here, so unknown names, type mismatches and bad values are handled by the wrapped object.
 */
using System.Text;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual builds the COM interface from the public members in declaration order, so
    /// reordering or inserting members shifts the layout that early-bound clients were compiled
    /// against.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CustomProcessingProperties
    {
        internal ICustomProcessingProperties Instance { get; }

        /// <summary>
        /// Internal, so only code in this assembly can create the wrapper, for example the
        /// Properties getters of the result classes. A null instance is stored as is and fails on
        /// the first member call.
        /// </summary>
        internal CustomProcessingProperties(ICustomProcessingProperties instance)
        {
            Instance = instance;
        }

        public string[] PropertyNames
        {
            get { return Instance.PropertyNames;  }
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
        /// <summary>
        /// The index is forwarded unchanged, so any range check on the array element belongs to the
        /// wrapped object.
        /// </summary>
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
}
