using System;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    internal class AtaEepromSettings
    {
        #region StructDefines

        /// <summary>
        /// Marked serializable so it can be passed by value through AtaAdjustByRef; every member is
        /// private, so the shown code cannot read or set any field from outside.
        /// </summary>
        [Serializable]
        public class AtaEepromStruct
        {
            private string ID { get; set; }
            private string InstrumentSerialNumber { get; set; }
            private string SaturnSerialNumber { get; set; }
            private string TitanSerialNumber { get; set; }
            private string SaturnHardwareRev { get; set; }
            private string TitanHardwareRev { get; set; }
            private DateTime InstrumentManufactureDate { get; set; }
            private DateTime SaturnManufactureDate { get; set; }
            private DateTime TitanManufactureDate { get; set; }
            private DateTime SaturnCalDate { get; set; }
            private DateTime TitanCalDate { get; set; }
            private string SaturnCalTechInitials { get; set; }
            private string TitanCalTechInitials { get; set; }
            private bool FactoryAdjusted { get; set; }
        }

        #endregion StructDefines

        #region InterfaceDefinitions

        /// <summary>
        /// GetCalJumper reports the adapter's calibration jumper; GetData returns the whole record
        /// and SetData replaces it in one call.
        /// </summary>
        public interface AtaAdjustByRef
        {
            bool GetCalJumper();
            AtaEepromStruct GetData();
            void SetData(AtaEepromStruct data);
        }

        #endregion InterfaceDefinitions
    }
}
