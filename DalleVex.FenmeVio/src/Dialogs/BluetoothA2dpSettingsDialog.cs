/*
 * Shows a Windows Forms dialog that hosts a WPF control for reordering and editing the Bluetooth
 * codecs held by a settings object. The constructor snapshots the current settings, copies the
 * codecs that pass IncludeCodec into an observable list, subscribes to each codec's
 * PriorityChanged, and sets itself as the control's DataContext so the control binds to CodecList,
 * SelectedCodec and the three commands. When a codec's priority changes, the codec is moved in the
 * list to match. Cancelling after changes asks for confirmation and then recommits the snapshot,
 * and Dispose unsubscribes the handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using FenmeVio.UiModel.Commands;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs {

  using System.Linq;
  using Om;


  internal class BluetoothA2dpSettingsDialog : Form, INotifyPropertyChanged {

    private readonly IEnumerable<StatebaseChange> _initialValues;
    private readonly BluetoothCodecSettingsBase   _settings;
    private readonly ObservableCollection<BluetoothCodecModel> _codecList = new ObservableCollection<BluetoothCodecModel>();

    public BluetoothA2dpSettingsDialog(BluetoothCodecSettingsBase settings) {
      InitializeComponent();
      _settings       = settings;
      // The snapshot is taken before any edit, so OnFormClosing can both detect changes and
      // restore these values.
      _initialValues  = _settings.CacheValues();

      foreach (BluetoothCodecModel newVar in settings.Codecs) {
        // Codecs rejected here are neither listed nor watched, so list indexes need not match
        // positions in settings.Codecs.
        if (_settings.IncludeCodec(newVar.CodecType)) {
          _codecList.Add(newVar);
          newVar.PriorityChanged += CodecOnPriorityChanged;
        }
      }
      MoveCodecUpCommand     = new BasicCommand(MoveCodecUp, MoveUpEnabled);
      MoveCodecDownCommand   = new BasicCommand(MoveCodecDown, MoveDownEnabled);
      EditCodecSettingsCommand = new BasicCommand(EditCodecSettings);

      editCodecOrderControl1.DataContext = this;
      elementHost1.AutoSize = true;
    }

    /// <summary>
    /// Moves the sending codec to the list index equal to its new Priority; for example, a codec at
    /// index 3 whose priority becomes 1 moves to index 1 and indexes 1 and 2 shift down. The
    /// Blocker keyed on the form's Name makes any nested call during the move return at once.
    /// </summary>
    private void CodecOnPriorityChanged(object sender, EventArgs eventArgs) {
      if (Blocker.IsBlocked(Name)) {
        return;
      }

      using (new Blocker(Name)) {
        for (int i = 0; i < _codecList.Count; i++) {
          if (_codecList[i].Matches(sender)) {
            // Priority must be a valid index into _codecList, or Move throws; the loop stops at
            // the first matching codec.
            _codecList.Move(i, _codecList[i].Priority);
            return;
          }
        }
      }
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      WindowUtilities.RestoreWindowPreferences(this, Name);
    }

    protected override void OnFormClosed(FormClosedEventArgs e) {
      WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Location);
      base.OnFormClosed(e);
    }

    public BluetoothCodecModel SelectedCodec {
      get {
        return _selectedCodec;
      }
      // Raising CanExecuteChanged makes bound buttons query MoveUpEnabled and MoveDownEnabled
      // again for the new selection.
      set {
        _selectedCodec = value;
        ((BasicCommand)MoveCodecDownCommand).RaiseCanExecuteChanged();
        ((BasicCommand)MoveCodecUpCommand).RaiseCanExecuteChanged();
        OnPropertyChanged();
      }
    }

    private bool MoveUpEnabled() {
      return _selectedCodec != null && _selectedCodec.Priority > 0;
    }

    private bool MoveDownEnabled() {
      // The bound is taken from _settings.Count; with a Count of 4, priorities 0 to 2 enable
      // moving down.
      return _selectedCodec != null && SelectedCodec.Priority < _settings.Count - 1;
    }

    private void MoveCodecUp(object o) {
      // After the move, the selection is taken from the command parameter and becomes null if that
      // parameter is not a BluetoothCodecModel.
      _selectedCodec.MoveUp();
      SelectedCodec = o as BluetoothCodecModel;
      OnPropertyChanged("SelectedCodec");
    }

    private void MoveCodecDown(object o) {
      _selectedCodec.MoveDown();
      SelectedCodec = o as BluetoothCodecModel;
      OnPropertyChanged("SelectedCodec");
    }

    public System.Windows.Input.ICommand MoveCodecUpCommand {
      get; private set;
    }

    public System.Windows.Input.ICommand MoveCodecDownCommand {
      get; private set;
    }

    public System.Windows.Input.ICommand EditCodecSettingsCommand { get; private set; }
    private BluetoothCodecModel _selectedCodec;

    private void EditCodecSettings(object o) {
      // The command parameter must be a boxed int, or this cast throws.
      int index = (int)o;
      if (index == -1) {
        index = 0;  // the app uses -1 if nothing is selected. Instead we use the top one.
      }
      // The index is applied to the listed codecs in their displayed order.
      var editing = _codecList[index];
      SelectedCodec             = editing;
      // The editor is modal to this dialog's owner and is disposed as soon as it closes.
      using (var editor = new BluetoothCodecSettingsEditorDialog(editing)) {
        editor.ShowDialog(Owner);
      }
    }

    public IEnumerable<BluetoothCodecModel> CodecList {
      get { return _codecList; }
    }

    private void buttonHelp_Click(object sender, EventArgs e) {
      helpContextProvider1.ShowHelp(this);
    }

    protected override void OnFormClosing(FormClosingEventArgs e) {
      // Only a Cancel close with pending changes prompts the user, while OK closes and keeps the
      // edits.
      if (DialogResult == DialogResult.Cancel && _settings.AnyChanges(_initialValues)) {
        var result = MessageBox.Show(Owner, Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle,
          MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        if (result == DialogResult.OK) {
          // Committing the cached values puts every setting back to how it was when the dialog
          // opened.
          OmManager.Instance.CommitMultipleChanges(_initialValues, false);
        } else {
          // Declining the prompt keeps the dialog open with the edits intact.
          e.Cancel = true;
        }
      }
      base.OnFormClosing(e);
    }

    #region INotifyPropertyChanged 
    /// <summary>
    /// Raised when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the PropertyChanged event for the given property name.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null) {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing) {
        foreach (var codec in _codecList) {
          // The codec models keep this form reachable through their event handlers until the
          // handlers are removed here.
          codec.PriorityChanged -= CodecOnPriorityChanged;
        }
        _codecList.Clear();
        components?.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private IContainer components;
    private ElementHost elementHost1;
    private EditCodecOrderControl editCodecOrderControl1;
    private Panel panelButtons;
    private Button buttonHelp;
    private Button buttonCancel;
    private Button buttonOK;
    private HelpContextProvider helpContextProvider1;

    /// <summary>
    /// The Cancel and OK buttons set DialogResult, which OnFormClosing reads, and elementHost1
    /// hosts the WPF order control as its child.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(BluetoothA2dpSettingsDialog));
      elementHost1 = new ElementHost();
      editCodecOrderControl1 = new EditCodecOrderControl();
      panelButtons = new Panel();
      buttonHelp = new Button();
      buttonCancel = new Button();
      buttonOK = new Button();
      helpContextProvider1 = new HelpContextProvider(components);
      panelButtons.SuspendLayout();
      SuspendLayout();
      // 
      // elementHost1
      // 
      helpContextProvider1.SetContextId(elementHost1, HelpContextId.None);
      resources.ApplyResources(elementHost1, "elementHost1");
      elementHost1.Name = "elementHost1";
      elementHost1.Child = editCodecOrderControl1;
      // 
      // panelButtons
      // 
      resources.ApplyResources(panelButtons, "panelButtons");
      helpContextProvider1.SetContextId(panelButtons, HelpContextId.None);
      panelButtons.Controls.Add(buttonHelp);
      panelButtons.Controls.Add(buttonCancel);
      panelButtons.Controls.Add(buttonOK);
      panelButtons.Name = "panelButtons";
      // 
      // buttonHelp
      // 
      resources.ApplyResources(buttonHelp, "buttonHelp");
      helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
      buttonHelp.Name = "buttonHelp";
      buttonHelp.UseVisualStyleBackColor = true;
      buttonHelp.Click += buttonHelp_Click;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(buttonCancel, "buttonCancel");
      helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Name = "buttonCancel";
      buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      resources.ApplyResources(buttonOK, "buttonOK");
      helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Name = "buttonOK";
      buttonOK.UseVisualStyleBackColor = true;
      // 
      // helpContextProvider1
      // 
      helpContextProvider1.CustomHelpFile = null;
      // 
      // BluetoothA2dpSettingsDialog
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      helpContextProvider1.SetContextId(this, HelpContextId.BluetoothA2dpSettings);
      Controls.Add(elementHost1);
      Controls.Add(panelButtons);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BluetoothA2dpSettingsDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      panelButtons.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
