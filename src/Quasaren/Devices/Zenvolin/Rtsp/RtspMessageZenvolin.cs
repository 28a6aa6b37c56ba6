using System;

using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
  public class RtspMessageZenvolin : RtspMessage
    {
        /// <summary>
        /// The command words of a config line and their separator, as ZenvolinConfig writes and
        /// parses them ("GET AUDIO_IN ...", "SET AUDIO_IN ...").
        /// </summary>
        public const string GetConfig = "GET";
        public const string SetConfig = "SET";
        public const string CURL_SPACE = " ";

        public RtspMessageZenvolin() : base() { }

        protected override Type ResponseType
        {
            get { return typeof(ZenvolinResponse);}
        }

        /// <summary>
        /// Base method names win; only names the base does not know map to the encoder's extended
        /// command types.
        /// </summary>
        protected override Type GetMethodType(string name)
        {
            Type methodType = base.GetMethodType(name);
            if (null == methodType)
            {
                switch (name)
                {
                    case "EXT_CMD":
                        return typeof(CmdExt);
                    case "EXT_SUBSESSION_CMD":
                        return typeof(CmdExtSub);
                    default:
                        return null;
                }
            }

            return methodType;
        }
    }
}
