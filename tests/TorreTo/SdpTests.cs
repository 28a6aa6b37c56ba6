using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Sdp;
using Xunit;

namespace Quasaren.Tests.TorreTo
{
    public class SdpTests
    {
        // A camera's DESCRIBE reply: what RtspClient/ClientSession read the tracks from.
        const string Sdp =
            "v=0\r\n" +
            "o=- 1109162014219182 1 IN IP4 127.0.0.1\r\n" +
            "s=Media Presentation\r\n" +
            "c=IN IP4 0.0.0.0\r\n" +
            "t=0 0\r\n" +
            "a=control:*\r\n" +
            "m=video 0 RTP/AVP 96\r\n" +
            "a=rtpmap:96 H264/90000\r\n" +
            "a=fmtp:96 profile-level-id=420029; packetization-mode=1; sprop-parameter-sets=Z00AKeKQDwBE/LgLcBAQFAAAAwAEAAADAMoQ,aO48gA==\r\n" +
            "a=control:rtsp://127.0.0.1/Streaming/Channels/101/trackID=1\r\n" +
            "m=audio 0 RTP/AVP 8\r\n" +
            "a=rtpmap:8 PCMA/8000\r\n" +
            "a=control:trackID=2\r\n";

        [Fact]
        public void DescribeReplyGivesTracksWithTheirAttributes()
        {
            string text = "RTSP/1.0 200 OK\r\nCSeq: 3\r\nContent-Type: application/sdp\r\nContent-Length: " + Sdp.Length + "\r\n\r\n" + Sdp;
            var response = new RtspResponse();
            response.Parse(ref text);

            SdpMessage sdp = response.Sdp;
            Assert.NotNull(sdp);
            Assert.Equal("*", sdp.FindAttribute("control").KeyValue.Value);
            var media = sdp.Fields.FindAll(f => f.FieldType == FieldTypes.Media).ConvertAll(f => (SdpMedia)f);
            Assert.Equal(2, media.Count);

            SdpMedia video = media[0];
            Assert.Equal("video", video.Media);
            Assert.Equal("H264/90000", video.FindRtpMap(video.MediaFormats[0]).KeyValueList[0].Key);
            // base64 '=' padding stays in the value; only the first '=' splits key and value
            Assert.Equal("Z00AKeKQDwBE/LgLcBAQFAAAAwAEAAADAMoQ,aO48gA==", video.FindAttribute("fmtp").FindKeyValue("sprop-parameter-sets").Value);
            Assert.Equal("rtsp://127.0.0.1/Streaming/Channels/101/trackID=1", video.FindAttribute("control").KeyValue.Value);

            Assert.Equal("PCMA/8000", media[1].FindRtpMap("8").KeyValueList[0].Key);
            Assert.Null(media[1].FindRtpMap("96"));
        }

        [Fact]
        public void TextThatIsNoSessionDescriptionIsRefused()
        {
            Assert.False(new SdpMessage().Parse("<html>not found</html>"));
            Assert.False(new SdpMessage().Parse("v=0\r\nm=video\r\n"));
        }
    }
}
