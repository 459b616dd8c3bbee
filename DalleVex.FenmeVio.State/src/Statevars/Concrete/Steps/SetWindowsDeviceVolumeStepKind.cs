using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sets the volume of each channel of a Windows audio device, as a ratio of full volume (0 to
    /// 1). The concrete steps name the device: the one the signal path plays to or records from.
    /// </summary>
    public abstract class SetWindowsDeviceVolumeStepKind : SequenceStepKind
    {
        protected SetWindowsDeviceVolumeStepKind()
        {
            Volumes = Add(new ListKind<DoubleKind>("Volumes", name => new DoubleKind(name, Unit.Ratio, 1, null, 0, 1)));
        }

        /// <summary>The volume of each channel, in channel order.</summary>
        public ListKind<DoubleKind> Volumes { get; }

        /// <summary>The volume of each channel.</summary>
        public IReadOnlyList<DoubleKind> GetVolumes()
        {
            return Volumes.Items;
        }

        /// <summary>Gives the step <paramref name="count"/> channels: new ones at full volume, the last ones removed.</summary>
        public void SetNumChannels(int count)
        {
            while (Volumes.Length < count)
                Volumes.MkNew();
            if (Volumes.Length > count)
                Volumes.RemoveRange(Volumes.Items.Skip(count).ToList());
        }

        /// <summary>Sets one channel per value, as ratios; the step gets as many channels as there are values.</summary>
        public void SetVolumes(double[] volumes)
        {
            using (ChangeBatch.Open())
            {
                SetNumChannels(volumes.Length);
                for (int i = 0; i < volumes.Length; i++)
                    Volumes[i].Value = volumes[i];
            }
        }
    }
}
