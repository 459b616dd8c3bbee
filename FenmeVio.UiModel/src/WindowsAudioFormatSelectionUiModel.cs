using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DalleVex.API;
using FenmeVio.UiModel.Commands;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// What the Windows audio format window shows: the formats the device offers; SelectFormatCommand hands the
    /// chosen one (its parameter) to the settings that asked.
    /// </summary>
    public class WindowsAudioFormatSelectionUiModel : IDisposable
    {
        private BasicCommand _selectFormatCommand;

        public WindowsAudioFormatSelectionUiModel(IEnumerable<IWindowsAudioFormat> formats, Action<IWindowsAudioFormat> selectFormat)
        {
            Formats = formats.ToList();
            _selectFormatCommand = new BasicCommand(o => selectFormat((IWindowsAudioFormat)o), o => o is IWindowsAudioFormat);
        }

        public IReadOnlyList<IWindowsAudioFormat> Formats { get; }

        public ICommand SelectFormatCommand => _selectFormatCommand;

        public void Dispose()
        {
            _selectFormatCommand?.Dispose();
            _selectFormatCommand = null;
        }
    }
}
