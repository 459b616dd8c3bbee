#region using

using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using FenmeVio.UiModel.Common;

#endregion

namespace FenmeVio.UiModel
{
    /// <summary>
    /// UI model for generator channel(s).
    /// </summary>
    public class GeneratorChannelsUiModel : DisposableNotifiableBase
    {
        private readonly Func<int, string> _getChannelAssignment;

        private GeneratorChannelCollection _generatorChannels;

        /// <summary>
        ///     Initializes a new instance of the <see cref="GeneratorChannelsUiModel" /> class.
        /// </summary>
        public GeneratorChannelsUiModel(GeneratorChannelCollection generatorChannels, string levelHeading, Func<int, string> getChannelAssignment)
        {
            _generatorChannels = generatorChannels;
            LevelHeading = levelHeading;
            _generatorChannels.TrackFirstChannelChanged += OnTrackFirstChanged;
            _generatorChannels.ChannelCountChanged += OnChannelCountChanged;
            _generatorChannels.OffsetActiveChanged += OnOffsetActiveChanged;
            Channels = new ObservableList<GeneratorUiChannel>();
            _getChannelAssignment = getChannelAssignment;
            // The initial list is built the same way as in UpdateChannels, so both paths agree.
            foreach (var c in ActiveChannels)
            {
                Channels.Add(new GeneratorUiChannel(c, getChannelAssignment));
            }
        }

        private void OnChannelCountChanged(object sender, EventArgs e)
        {
            UpdateChannels();
        }

        /// <summary>If true, offset control is active</summary>
        /// <value>The offset active.</value>
        public bool OffsetActive => _generatorChannels.OffsetActive;

        /// <summary>Gets the channels.</summary>
        /// <value>The channels.</value>
        public ObservableList<GeneratorUiChannel> Channels { get; }

        /// <summary>Gets the active channels.</summary>
        /// <value>The active channels.</value>
        internal IEnumerable<GeneratorChannel> ActiveChannels
        {
            get
            {
                // When tracking the first channel, only channel one is exposed. First() throws if
                // the collection is empty.
                if (_generatorChannels.TrackFirstChannel)
                {
                    yield return _generatorChannels.Channels.First();
                }
                else
                {
                    // Count limits the exposed channels, so entries in Channels beyond it are
                    // ignored.
                    for (var i = 0; i < _generatorChannels.Count; i++)
                    {
                        yield return _generatorChannels.Channels[i];
                    }
                }
            }
        }

        /// <summary>Gets the level heading.</summary>
        /// <value>The level heading.</value>
        public string LevelHeading { get; }

        /// <summary>
        ///     Gets the track first setting.
        /// </summary>
        /// <value>The track first setting.</value>
        public BoolSetting TrackFirstSetting => _generatorChannels.TrackFirstSetting;

        /// <summary>
        ///     Channel collection is Active is at least one generator channel is active
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        public bool IsActive => _generatorChannels.IsActive;

        private void OnOffsetActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(OffsetActive));
        }

        //track first changed
        private void OnTrackFirstChanged(object sender, EventArgs e)
        {
            UpdateChannels();
        }

        /// <summary>
        /// The list is rebuilt whenever the channel count or track-first changes. Each rebuild
        /// creates new GeneratorUiChannel wrappers that use the same assignment lookup.
        /// </summary>
        private void UpdateChannels()
        {
            // Listeners are notified once, after the clear and all additions.
            using (var _ = Channels.DelayNotification())
            {
                Channels.Clear();
                foreach (var c in ActiveChannels)
                {
                    Channels.Add(new GeneratorUiChannel(c, _getChannelAssignment));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Handlers are removed so the channel collection no longer references this
                // instance.
                _generatorChannels.TrackFirstChannelChanged -= OnTrackFirstChanged;
                _generatorChannels.ChannelCountChanged -= OnChannelCountChanged;
                _generatorChannels.OffsetActiveChanged -= OnOffsetActiveChanged;
                _generatorChannels = null;
            }
        }

        /// <summary>
        /// Each visible channel re-reads its assignment text. Channels hidden by track-first are
        /// not refreshed until they are rebuilt.
        /// </summary>
        public void OnAssignmentChanged()
        {
            foreach (var channel in Channels)
            {
                channel.OnAssignmentChanged();
            }
        }
    }
}
