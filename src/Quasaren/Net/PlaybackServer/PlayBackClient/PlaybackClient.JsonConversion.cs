using Newtonsoft.Json.Linq;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;

namespace Quasaren.Net.PlaybackServer.PlayBackClient
{
    public partial class PlaybackClient
    {
        /// <summary>
        /// A value that arrived without its type (a JSON object or array) is turned into T; a value
        /// that already has its type is left as it is.
        /// </summary>
        private void ConvertJSONObject<T>(Command cmd)
        {
            if (cmd.ParameterValue is JContainer)
            {
                T val = ((JContainer)cmd.ParameterValue).ToObject<T>();
                if (val != null)
                {
                    cmd.ParameterValue = val;
                }
            }
        }
    }
}
