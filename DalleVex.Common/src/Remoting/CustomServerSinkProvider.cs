using System;
using System.Collections;
using System.Linq;
using System.Runtime.Remoting.Channels;

namespace DalleVex.Common.Remoting
{
    /// <summary>
    /// Puts a sink of the type that the channel property "apCustomSinkType" names into the
    /// channel's server sink chain, before the sinks that follow this provider (the formatter).
    /// The provider data is handed to the sink (TrackingServerSink reads the tracker's name from it).
    /// </summary>
    public class CustomServerSinkProvider : IServerChannelSinkProvider
    {
        private readonly string _sinkTypeName;
        private readonly ICollection _providerData;

        public CustomServerSinkProvider(IDictionary properties, ICollection providerData)
        {
            _sinkTypeName = properties?["apCustomSinkType"] as string;
            _providerData = providerData;
        }

        public IServerChannelSinkProvider Next { get; set; }

        public void GetChannelData(IChannelDataStore channelData)
        {
            Next?.GetChannelData(channelData);
        }

        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            var next = Next?.CreateSink(channel);
            if (string.IsNullOrEmpty(_sinkTypeName))
            {
                return next;
            }
            var sinkType = FindType(_sinkTypeName) ?? throw new TypeLoadException("Remoting sink type not found: " + _sinkTypeName);
            return (IServerChannelSink)Activator.CreateInstance(sinkType, next, _providerData);
        }

        /// <summary>The type of that full name in any assembly that the program has loaded.</summary>
        internal static Type FindType(string fullName)
        {
            return Type.GetType(fullName)
                   ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }
    }
}
