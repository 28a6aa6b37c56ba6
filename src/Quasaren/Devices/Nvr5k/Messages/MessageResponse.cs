/*
 * Turns a received MESSAGE element into a typed response. Create reads the HEADER TYPE to pick the
 * subclass, passes it the PARAMETERS element, which may be null, and then sets ReturnCode from the
 * Result CODE. Unknown types fall back to a plain MessageResponse, so callers always get an object
 * and test Success.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class MessageResponse : Message
    {
        /// <summary>
        /// The CODE of a successful reply.
        /// </summary>
        public const int ERR_SUCCESSFUL = 0;
        public int ReturnCode { get; protected set; }
        /// <summary>
        /// Success is true only when CODE parses as 0; a missing or non-numeric Result gives -1 and
        /// so false.
        /// </summary>
        public bool Success { get { return ReturnCode == 0 ? true : false; } }


        public static MessageResponse Create(XElement message)
        {
            // Both values start at -1 so a message without HEADER or Result ends in the default
            // branch with a failing code.
            int type = -1;
            int returnCode = -1;

            var hdr = Message.GetElementByName(message, "HEADER");
            if (hdr != null)
            {
                var str_type = Message.GetAttributeValue(hdr, "TYPE");
                // When HEADER is present but TYPE is missing or non-numeric, TryParse sets type to
                // 0 rather than keeping -1, so the switch tests 0.
                int.TryParse(str_type, out type);
            }

            hdr = Message.GetElementByName(message, "Result");
            if (hdr != null)
            {
                var str_type = Message.GetAttributeValue(hdr, "CODE");
                // A failed parse resets the code to -1; without this TryParse would leave 0, and a
                // malformed CODE would read as success.
                if (!int.TryParse(str_type, out returnCode))
                    returnCode = -1;
            }

            // A missing PARAMETERS element gives null; the constructors that take it check for
            // null.
            var xmlContent = Message.GetElementByName(message, "PARAMETERS");

            MessageResponse response = null;

            // Each case must match the header type the subclass sets in its own constructor, so
            // that a request and its reply compare equal in IsRespnseOK.
            switch ((HeaderType)type)
            {
                case HeaderType.UserRegistration:
                    response = new ResponseUserLogin(xmlContent);
                    break;
                case HeaderType.LivePreview:
                    response = new ResponseLivePreview(xmlContent);
                    break;
                case HeaderType.ArmingPolice:
                    response = new ResponseArming();
                    break;
                case HeaderType.ChannelInfo:
                    response = new ResponseChannelInfo(xmlContent);
                    break;

                case HeaderType.Playback:
                    response = new ResponsePlayback(xmlContent);
                    break;

                case HeaderType.PlaybackRecordDays:
                    response = new ResponsePlaybackRecordDays(xmlContent);
                    break;

                case HeaderType.Search:
                    response = new ResponseSearch(xmlContent);
                    break;

                case HeaderType.WorkingStatus:
                    response = new ResponseWorkingStatus(xmlContent);
                    break;

                default:
                    // Keeps the raw type, even -1, so the caller can still see which header
                    // arrived.
                    response = new MessageResponse((HeaderType)type);
                    break;
            }
            if (response != null)
                response.ReturnCode = returnCode;

            return response;


        }

        public MessageResponse(HeaderType type)
        {
            HeaderType = type;
        }

        protected override List<XElement> GetContent()
        {
            return base.GetContent();
        }

        public override string ToString()
        {
            return "Response " + base.ToString();
        }

        // The response Header is same as request's Header, usually.
        public static bool IsRespnseOK(HeaderType req, HeaderType resp)
        {
            // Replies usually carry the request's own type; the only other pair accepted is a
            // PlaybackDownload request answered with a Playback header.
            if (req == resp)
                return true;

            else if (req == HeaderType.PlaybackDownload && resp == HeaderType.Playback)
                return true;
            
            else
                return false;
        }
    }
}
