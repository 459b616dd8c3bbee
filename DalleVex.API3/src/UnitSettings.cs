using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Unit settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class UnitSettings
    {
        /// <summary>
        /// Wraps the unit display settings for one value.
        /// </summary>
        internal IUnitSettings Instance { get; private set; }

        internal UnitSettings(IUnitSettings instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// Returns the value setting without the accompanying unit string.
        /// </summary>
        public string TextWithoutUnit
        {
            // Reflects the current Unit, so the text changes when Unit is set.
            get { return Instance.TextWithoutUnit; }
        }


        /// <summary>
        /// Outputs the value setting with the reference value.
        /// </summary>
        public string TextWithReferenceValue
        {
            get { return Instance.TextWithReferenceValue; }
        }

        /// <summary>
        /// Controls which unit is used to display the value be set.
        /// </summary>
        public string Unit
        {
            get { return Instance.Unit; }
            // The unit should be one of the strings in UnitList.
            set { Instance.Unit = value; }
        }

        /// <summary>
        /// Returns an array of unit strings that are valid for the value setting.
        /// </summary>
        public string[] UnitList
        {
            get { return Instance.UnitList; }
        }

        /// <summary>
        /// When true indicates that LogReferenceUnit and LogReferenceValue are valid.
        /// </summary>
        public bool IsLogUnit
        {
            // When false, LogReferenceUnit and LogReferenceValue are not valid and should not be
            // read.
            get { return Instance.IsLogUnit; }
        }
    }
}
