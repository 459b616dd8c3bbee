/*
 * Exposes a graph title's text, alignment, visibility, auto-title flag and font. These are backed
 * by a GraphTitleKind plus an injected name setting and auto-title flag. The constructor wraps
 * each state value in a setting object and subscribes to it. A change to the name, visibility,
 * auto-title flag or font is re-raised as TitleChanged, while alignment changes go out separately
 * through AlignmentChanged. Dispose undoes those subscriptions.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
    public class GraphTitleModel : MarshalByRefObject, IGraphTitle
    {
        private readonly GraphTitleKind _titleKind;
        public GraphFont InternalFont { get; private set; }
        public BoolSetting VisibleSetting { get; private set; }
        public EnumSetting<TitleAlignment> AlignmentSetting { get; private set; }
        public BoolSetting AutoTitleSetting { get; private set; }
        private IStringSetting _name;

        /// <summary>
        /// Subscriptions are made here and removed in Dispose. Any new setting hooked up here must
        /// also be unhooked there, or that setting's event keeps a reference to this object.
        /// </summary>
        internal GraphTitleModel(GraphTitleKind titleKind, IBoolKind_ReadWrite autoTitle, IStringSetting name)
        {
            _name = name;
            _name.ValueChanged += OnTitleChanged;
            _titleKind = titleKind;
            AlignmentSetting = new EnumSetting<TitleAlignment>(_titleKind.Alignment);
            AlignmentSetting.ValueChanged += OnAlignmentChanged;
            VisibleSetting = new BoolSetting(_titleKind.Visible);
            VisibleSetting.ValueChanged += OnTitleChanged;
            AutoTitleSetting = new BoolSetting(autoTitle);
            AutoTitleSetting.ValueChanged += OnTitleChanged;
            InternalFont = new GraphFont(titleKind.Font);
            InternalFont.FontChanged += OnTitleChanged;
        }

        public event EventHandler TitleChanged;

        private void OnTitleChanged(object sender, EventArgs e)
        {
            // The sender is always this model, not the setting that changed, so handlers cannot
            // tell which property moved.
            TitleChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool HasTitle => _titleKind.HasTitle;

        public string Text
        {
            // Only Text goes through InvokeServices.DoInvoke; the other properties read and write
            // their settings directly.
            get => InvokeServices.DoInvoke(() =>
                _name.Value);
            set => InvokeServices.DoInvoke(() =>
            _name.Value = value);
        }
        public event EventHandler AlignmentChanged;

        public TitleAlignment Alignment
        {
            get => AlignmentSetting.Value;

            set
            {
                AlignmentSetting.Value = value;
            }
        }

        private void OnAlignmentChanged(object sender, EventArgs e)
        {
            AlignmentChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool Visible
        {
            get => VisibleSetting.Value;
            set
            {
                VisibleSetting.Value = value;
            }
        }

        public IGraphFont Font => InternalFont;

        public bool Auto
        {
            get => AutoTitleSetting.Value;
            set => AutoTitleSetting.Value = value;
        }

        public void Dispose()
        {
            // The name setting came in through the constructor, so here it is only unsubscribed.
            // The wrappers built in the constructor are also disposed below.
            if (_name != null)
            {
                _name.ValueChanged -= OnTitleChanged;
                _name = null;
            }
            if (InternalFont != null)
            {
                InternalFont.FontChanged -= OnTitleChanged;
                InternalFont.Dispose();
            }
            // The null checks and the nulling of each member let Dispose run more than once
            // without dereferencing a released object.
            InternalFont = null;

            if (AlignmentSetting != null)
            {
                AlignmentSetting.ValueChanged -= OnAlignmentChanged;
                AlignmentSetting.Dispose();
            }
            AlignmentSetting = null;

            if (VisibleSetting != null)
            {
                VisibleSetting.ValueChanged -= OnTitleChanged;
                VisibleSetting.Dispose();
            }
            VisibleSetting = null;

            if (AutoTitleSetting != null)
            {
                AutoTitleSetting.ValueChanged -= OnTitleChanged;
                AutoTitleSetting.Dispose();
            }

            AutoTitleSetting = null;


        }
    }
}
