using System.Text;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The text of a tooltip, line by line; empty lines (a warning that is not there) are left out.</summary>
    public sealed class TipBuilder
    {
        private readonly StringBuilder _text = new StringBuilder();

        public void AppendLine(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;
            if (_text.Length > 0)
                _text.AppendLine();
            _text.Append(line);
        }

        public override string ToString()
        {
            return _text.ToString();
        }
    }
}
