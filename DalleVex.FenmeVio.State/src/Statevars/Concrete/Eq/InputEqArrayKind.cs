using System;
using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The EQ curve of one input channel: the curve chosen (null for none) and its table as read from the project.</summary>
    public class InputEqKind : ContainerKind
    {
        public InputEqKind(string name)
            : base(name)
        {
            EqHandle = Add(new CustomKind<BlobHandle>("EqHandle"));
            EqTable = AddTransient(new CustomKind<OmDataArray>("EqTable"));
            EditEnabled = AddTransient(new BoolKind("EditEnabled"));
        }

        public CustomKind<BlobHandle> EqHandle { get; }

        /// <summary>The curve of <see cref="EqHandle"/> (Hz, ratio); null without one.</summary>
        public CustomKind<OmDataArray> EqTable { get; }

        /// <summary>Whether the curve can be edited: one is chosen.</summary>
        public BoolKind EditEnabled { get; }

        /// <summary>Chooses the curve (null for none) and reads its table, in one transaction.</summary>
        public void SelectEqTable(BlobHandle handle, IReferencedValues unitRefs)
        {
            OmDataArray table = EqCurveFiles.Read(handle, unitRefs);
            ChangeBatch.Commit(
                new ScalarChange(EqHandle, handle),
                new ScalarChange(EqTable, table),
                new ScalarChange(EditEnabled, handle != null));
        }
    }

    /// <summary>
    /// The EQ curves of an input, one a channel, and the graph they are edited on. With
    /// TrackFirst every channel takes the first channel's curve. The channels in use are the
    /// input's (its NumTraces).
    /// </summary>
    public class InputEqArrayKind : ContainerKind
    {
        private readonly List<InputEqKind> _channels = new List<InputEqKind>();
        private readonly IntKind _numActiveChannels;
        private bool _followsInput;

        public InputEqArrayKind(string name = "InputEq")
            : base(name)
        {
            TrackFirst = Add(new BoolKind("TrackFirst"));
            for (int i = 0; i < SignalPathInputConnectorSettingsKind.MaxChannels; i++)
            {
                InputEqKind channel = Add(new InputEqKind("InputEq_" + i));
                channel.EqHandle.ValueChanged += OnEqHandleChanged;
                _channels.Add(channel);
            }
            EqGraph = Add(new EqGraphKind());
            _numActiveChannels = AddTransient(new IntKind("NumActiveChannels", 2, 0, SignalPathInputConnectorSettingsKind.MaxChannels));
            TrackFirst.ValueChanged += OnEqHandleChanged;
        }

        /// <summary>Raised once the curve of a channel changed, or TrackFirst did.</summary>
        public event EventHandler AnyEqHandleChanged;

        public BoolKind TrackFirst { get; }

        public EqGraphKind EqGraph { get; }

        public int Length
        {
            get { return _channels.Count; }
        }

        public InputEqKind this[int index]
        {
            get { return _channels[index]; }
        }

        /// <summary>The channels of the input in use (its NumTraces, followed from the first read on).</summary>
        public IIntKind_ReadOnly NumActiveChannels
        {
            get
            {
                if (!_followsInput && Parent is SignalPathInputConnectorSettingsKind input)
                {
                    _followsInput = true;
                    input.NumTraces.ValueChanged += (s, e) => FollowInput(input);
                    FollowInput(input);
                }
                return _numActiveChannels;
            }
        }

        private void FollowInput(SignalPathInputConnectorSettingsKind input)
        {
            if (_numActiveChannels.Value != input.NumTraces.Value)
                ChangeBatch.Commit(new ScalarChange(_numActiveChannels, input.NumTraces.Value));
        }

        private void OnEqHandleChanged(object sender, EventArgs e)
        {
            AnyEqHandleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
