/*
 * Lets a multitone generator be driven through the ISignalSelector interface. Most members pass
 * straight to the wrapped generator: signal names, the selected signal, file loading, handle
 * selection and change notifications. Creating a definition is the one step handled here: it opens
 * a modal dialog built with this selector and, on OK, asks that dialog to edit the new definition.
 */
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Core;
using System;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Adapter class that adds support of showing <see cref="CreateMultitoneDefinitionDialog"/> to
    /// a <see cref="MultitoneGenerator"/>.
    /// </summary>
    /// <remarks>Don't instantiate this from script.</remarks>
    class MultitoneGeneratorSelector : ISignalSelector
    {
        /// <summary>
        /// Set once in the constructor, so every call goes to the same generator instance.
        /// </summary>
        readonly DalleVex.FenmeVio.UserModel.Generators.MultitoneGenerator _generator;

        public MultitoneGeneratorSelector (MultitoneGenerator generator)
        {
            _generator = generator;
        }

        public string[] SignalNames { get { return _generator.MultitoneSignalNames; } }
        public string SelectedSignal 
        {
            get
            {
                return _generator.MultitoneSignal;
            }
            set
            {
                _generator.MultitoneSignal = value;
            }
        }

        public bool CanCreateNewSignals
        {
            get
            {
                // Creation is reported as available whatever state the generator is in.
                return true;
            }
        }

        public bool CanEditSelectedSignal
        {
            get
            {
                // A missing internal definition yields null, and null == true is false, so it
                // counts as not editable.
                return _generator.InternalDefinition?.CanEdit == true;
            }
        }

        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            _generator.LoadSignalFile(fileName, selectIntoGenerator, replaceFile: replaceFile);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _generator.SelectSignalHandle(signalHandle, selectIntoGenerator);
        }

        public event EventHandler SignalDefinitionChanged
        {
            add
            {
                // Handlers live on the generator's event and this selector keeps no list of its
                // own, so removal must pass the same delegate.
                _generator.SignalDefinitionChanged += value;
            }
            remove
            {
                _generator.SignalDefinitionChanged -= value;
            }
        }

        public void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
            using (var dialog = new CreateMultitoneDefinitionDialog(this))
            {
                // Only an OK result goes on to edit the new definition; the using block disposes
                // the dialog on either outcome.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dialog.EditNewDefinition(selectIntoGenerator);
                }
            }
        }
    }
}
