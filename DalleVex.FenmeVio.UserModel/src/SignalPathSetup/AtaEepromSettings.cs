/*
 * Declares only a nested interface for reading the cal jumper and getting or setting an
 * AtaEepromStruct.
 */
using System;
using DalleVex.Om.HwPrimitives.CoronaDown;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    internal class AtaEepromSettings
    {
        #region InterfaceDefinitions

        public interface AtaAdjustByRef
        {
            bool GetCalJumper();
            AtaEepromStruct GetData();
            void SetData(AtaEepromStruct data);
        }

        #endregion InterfaceDefinitions
    }
}
