/*
 * Defines the input-device volume step, which adds no members beyond its constructor and so
 * behaves exactly as the shared device volume step base class.
 */
using System.Reactive.Linq;
using System.Xml.Serialization;
using System.Drawing.Printing;

using DalleVex.API;

using DalleVex.FenmeVio.UserModelServices;

using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SetWindowsInputDeviceVolumeStep : SetWindowsDeviceVolumeStep, ISetWindowsInputDeviceVolumeStep
    {
        /// <summary>
        /// Both arguments go to the base unchanged; only the input-specific kind parameter type
        /// sets this apart from the output step.
        /// </summary>
        public SetWindowsInputDeviceVolumeStep(SetWindowsInputDeviceVolumeStepKind stepkind, SequenceStepCollectionKind stepCollection) : base(stepkind, stepCollection) { }
    }   
}
