/*
 * Holds an observable list of input channel names and the selected name.
 */
using System.Collections.ObjectModel;

namespace DalleVex.FenmeVio.UserModel
{
    public interface IInputChannelNameSetting
    {
        ObservableCollection<string> Channels {get; set; }
        string Selected { get; set; }
    }
}
