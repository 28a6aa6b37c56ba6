using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Quasaren.Net.Security
{
    /// <summary>
    /// The parameters (the login token) a client channel carries for its message inspector. .NET's
    /// channels hand out their ChannelParameterCollection as a property; Mono's give none, so there the
    /// collection is kept as an extension of the channel, which its proxy and the runtime channel share.
    /// </summary>
    public class ChannelParameters : IExtension<IContextChannel>
    {
        private readonly ChannelParameterCollection parameters = new ChannelParameterCollection();

        public static ChannelParameterCollection Of(IContextChannel channel)
        {
            ChannelParameterCollection properties = channel.GetProperty<ChannelParameterCollection>();
            if (properties != null)
                return properties;
            lock (channel.Extensions)
            {
                ChannelParameters own = channel.Extensions.Find<ChannelParameters>();
                if (own == null)
                    channel.Extensions.Add(own = new ChannelParameters());
                return own.parameters;
            }
        }

        public void Attach(IContextChannel owner)
        {
        }

        public void Detach(IContextChannel owner)
        {
        }
    }
}
