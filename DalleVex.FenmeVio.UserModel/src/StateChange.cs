/*
 * Wraps a StatebaseChange in a COM-visible, remotable object so it can be handed out through the
 * IStateChange interface.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
    [ComVisible(true)]
    class StateChange : MarshalByRefObject, IStateChange
    {
        public readonly StatebaseChange StatebaseChange;

        public StateChange(StatebaseChange change)
        {
            StatebaseChange = change;
        }
    }
}
