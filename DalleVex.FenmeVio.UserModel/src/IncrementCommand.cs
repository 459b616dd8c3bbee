/*
 * Wraps a setting as an ICommand that steps its value up or down through KnobUtil.IncOrDec, then
 * runs an optional callback. Enablement mirrors the setting's Active flag, and ActiveChanged is
 * re-raised as CanExecuteChanged so bound controls re-query it.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Settings;
using System;
using System.Windows.Input;

namespace DalleVex.FenmeVio.UserModel
{
  public class IncrementCommand : ICommand, IDisposable
  {
    private ISetting _setting;
    private readonly bool _incr;
    private readonly Action _postExecuteAction;

    public IncrementCommand(ISetting setting, bool incr, Action postExecuteAction = null)
    {
      _setting = setting;
      // The setting keeps a reference to this command through this handler until Dispose detaches
      // it.
      _setting.ActiveChanged += OnActiveChanged;
      _incr = incr;
      _postExecuteAction = postExecuteAction;
    }

    void OnActiveChanged(object sender, EventArgs e)
      => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

    public bool CanExecute(object parameter)
      => _setting.Active;

    public event EventHandler CanExecuteChanged;

    public void Execute(object parameter)
    {
      KnobUtil.IncOrDec(_incr, _setting);
      // The callback runs only after the increment or decrement call returns.
      _postExecuteAction?.Invoke();
    }

    public void Dispose()
    {
      _setting.ActiveChanged -= OnActiveChanged;
      _setting = null;
    }
  }
}
