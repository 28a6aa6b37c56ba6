/*
 * Turns a raw client message into analytics records, each holding an object id, type, channel,
 * value, photo and a Unix-seconds time. The message is cut into chunks that each begin at a "POST"
 * marker. From each chunk, the text from its first '{' through its first '}' is taken, its Photo
 * string is blanked and the result is deserialized as JSON. Each chunk adds one entry to the list,
 * in message order.
 */
using Seldelor.Utilities.Serializers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Quasaren.Common
{  
    [Serializable]
    public class AnalyticsPacket
    {
        private int objectID;
        private string type;
        private int channelNumber;
        private string _value;
        private string photo;
        /// <summary>
        /// Seconds since 1970-01-01 UTC; only the Timestamp property converts it to and from
        /// DateTime.
        /// </summary>
        private long timestamp;
        public int ObjectID
        {
            get { return objectID; }
            set { objectID = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public int ChannelNumber
        {
            get { return channelNumber; }
            set { channelNumber = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string Photo
        {
            get { return photo; }
            set { photo = value; }
        }
        private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public DateTime Timestamp
        {
            // The result has DateTimeKind.Utc, so callers wanting local time must convert it.
            get { return unixEpoch.AddSeconds(timestamp); }
            set
            {
                // Local inputs are shifted to UTC first, and the cast drops fractions: 1970-01-01
                // 00:01:30.7 UTC is stored as 90.
                timestamp = (long)(value.ToUniversalTime().Subtract(unixEpoch)).TotalSeconds;
            }
        }
        public AnalyticsPacket(int objectID, string type, int channelNumber, string value, string photo, long timestamp)
        {
            this.objectID = objectID;
            this.type = type;
            this.channelNumber = channelNumber;
            _value = value;
            this.photo = photo;
            this.timestamp = timestamp;
        }
        public static List<AnalyticsPacket> CreateAnalyticsPacketsFromJsonString(string clientMessage)
        {
            List<AnalyticsPacket> packetList = new List<AnalyticsPacket>();

            // Only the empty string returns early; a message with no "POST" also ends with an
            // empty list, because the loop finds nothing.
            if (clientMessage == string.Empty) return packetList;

            int indexOfPost = 0;
            int indexOfPostStart = 0;
            List<string> POSTPacketStringList = new List<string>();

            // Each pass starts at a found marker and searches for the next one from four
            // characters later, so a chunk runs up to the next marker.
            while (true)
            {
                indexOfPost = clientMessage.IndexOf("POST", indexOfPostStart);
                if (indexOfPost == -1)
                {
                    //no more posts to look for in this message
                    break;
                }
                else
                {
                    indexOfPostStart = clientMessage.IndexOf("POST", indexOfPost + 4);
                    string postPacket = string.Empty;
                    if (indexOfPostStart == -1)
                    {
                        if (indexOfPost != -1)
                        {
                            // The length leaves out the message's final character: for "POST a
                            // POST b!" (14 characters) the last chunk is Substring(7, 6), "POST
                            // b".
                            postPacket = clientMessage.Substring(indexOfPost, clientMessage.Length - indexOfPost - 1);
                            POSTPacketStringList.Add(postPacket);
                        }
                        break;
                    }
                    else
                    {
                        // In the example above, the first chunk is "POST a ", ending just before
                        // the next marker.
                        postPacket = clientMessage.Substring(indexOfPost, indexOfPostStart - indexOfPost);
                        POSTPacketStringList.Add(postPacket);
                    }

                }
            }
            foreach (string packetString in POSTPacketStringList)
            {
                string httpHeader = getHttpHeaderFromPacket(packetString);
                // Passing false blanks the photo string, so the JSON handed on carries an empty
                // Photo value.
                string jsonString = getJsonContentFromPacket(packetString, false);
                string garbageData = getGarbageData(packetString);

                AnalyticsPacket packet = parseJsonStringToAnalyticsPacketInfo(jsonString);
                packetList.Add(packet);
            }
            return packetList;
        }

        static private string getHttpHeaderFromPacket(string packetString)
        {
            int indexOfPost = packetString.IndexOf("POST");
            if (indexOfPost == -1) return "";

            int indexOfBracklet = packetString.IndexOf("{");
            if (indexOfBracklet == -1) return "";

            string Header = packetString.Substring(indexOfPost, indexOfBracklet - indexOfPost);
            return Header;
        }
        static private string getJsonContentFromPacket(string packetString, bool withPhoto=false)
        {
            int indexOfFirstBracket = packetString.IndexOf("{");
            if (indexOfFirstBracket == -1) return "";

            // The end is the first '}' in the chunk, and the +1 below keeps that brace in the
            // extracted text.
            int indexOfLastBracket = packetString.IndexOf("}");
            if (indexOfLastBracket == -1) return "";
            string JsonString = packetString.Substring(indexOfFirstBracket, indexOfLastBracket - indexOfFirstBracket + 1);

            if(!withPhoto)
                JsonString = CutOffPhotoData(JsonString);

            return JsonString;
        }

        /// <summary>
        /// Empties the quoted value after the first "Photo" key: {"Photo":"abc","X":1} becomes
        /// {"Photo":"","X":1}, keeping text up to the opening quote (index 9) and from the closing
        /// quote (index 13).
        /// </summary>
        public static string CutOffPhotoData(string message)
        {
            string returnString = "";

            int indexOfPhotoKey = message.IndexOf("\"Photo\"");
            int indexOfPhotoKeyValue = indexOfPhotoKey + "\"Photo\"".Length;
            // With no "Photo" key, or no quote after it, the message is returned unchanged.
            if (indexOfPhotoKey != -1)
            {
                int indexOfPhotoValueQoutesStart = message.IndexOf("\"", indexOfPhotoKeyValue);

                if (indexOfPhotoValueQoutesStart != -1)
                {
                    int indexOfPhotoValueQoutesEnd = message.IndexOf("\"", indexOfPhotoValueQoutesStart + 1);

                    string firstPart = message.Substring(0, indexOfPhotoValueQoutesStart + 1);
                    string secondPart = message.Substring(indexOfPhotoValueQoutesEnd);

                    returnString = firstPart + secondPart;
                }
                else
                {
                    returnString = message;
                }
            }
            else
            {
                returnString = message;
            }

            return returnString;
        }

        /// <summary>
        /// Returns the text after the first '}' in the chunk, which is whatever follows the
        /// extracted JSON.
        /// </summary>
        static private string getGarbageData(string packetString)
        {
            int indexOfBracklet = packetString.IndexOf("}");
            if (indexOfBracklet == -1) return "";

            string garbageData = packetString.Substring(indexOfBracklet + 1);
            return garbageData;
        }

        static public AnalyticsPacket parseJsonStringToAnalyticsPacketInfo(string jsonString)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.StreamWriter writer = new System.IO.StreamWriter(stream);
            writer.Write(jsonString);
            // Flush moves the buffered text into the stream, and Position 0 makes reading start at
            // its first byte; without either, the deserializer would read nothing.
            writer.Flush();
            stream.Position = 0;
            Serializer serializer = new Serializer(SerializationMethod.JSON);
            AnalyticsPacket result = serializer.Deserialize<AnalyticsPacket>(stream, true);
            return result;
        }
    }
}
