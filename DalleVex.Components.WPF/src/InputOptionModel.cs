using System.ComponentModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// One input of a prompt as the prompt control shows it: its label, whether it must be
    /// answered, the response (written to the input) and whether the field holds text now.
    /// </summary>
    public class InputOptionModel : INotifyPropertyChanged
    {
        private readonly InputOptionKind _input;
        private bool _responseHasText;

        public InputOptionModel(InputOptionKind input)
        {
            _input = input;
            _responseHasText = !string.IsNullOrEmpty(input.Response.Value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Label => _input.Label.Value;

        public bool Required => _input.Required.Value;

        public string Response
        {
            get { return _input.Response.Value; }
            set { _input.Response.Value = value; }
        }

        /// <summary>Whether the field holds text; a required input is answered only then.</summary>
        public bool ResponseHasText
        {
            get { return _responseHasText; }
            set
            {
                if (_responseHasText != value)
                {
                    _responseHasText = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ResponseHasText)));
                }
            }
        }
    }
}
