using System;
using System.Net;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// The media stream of one set-up track, as the SETUP reply's Transport header gave it:
    /// interleaved on the RTSP connection (the client hands each "$" frame of the track's channels
    /// to Participiant), or RTP/RTCP over UDP on the track's local port pair, where Participiant
    /// receives by itself.
    /// </summary>
    public class RtpStream : IDisposable
    {
        public RtspTrack owner;
        public int interleavedRTP = -1;
        private int interleavedRTCP = -1;
        private RtpStreamParticipant participiant;
        private bool isUdp;

        public RtpStream(RtspTrack owner, HFTransport transport)
        {
            this.owner = owner;
            if (!string.IsNullOrEmpty(transport.Interleaved))
            {
                interleavedRTP = transport.InterleavedRtp;
                interleavedRTCP = transport.InterleavedRtcp;
                // "interleaved=4" names only the RTP channel; RTCP then goes on the next one.
                if (interleavedRTCP < 0 && interleavedRTP >= 0)
                    interleavedRTCP = interleavedRTP + 1;
                participiant = new RtpStreamParticipant(this, new IPEndPoint(IPAddress.Any, 0));
            }
            else
            {
                participiant = new RtpStreamParticipant(this, new IPEndPoint(IPAddress.Any, owner.MediaPorts.rtp));
                isUdp = owner.MediaPorts.rtp > 0;
                if (isUdp)
                    participiant.StartReceive(participiant.AddRtpData, participiant.AddRtcpData);
            }
        }

        public int InterleavedRTCP
        {
            get { return interleavedRTCP; }
        }

        public RtpStreamParticipant Participiant
        {
            get { return participiant; }
        }

        public void Dispose()
        {
            if (isUdp)
            {
                isUdp = false;
                participiant.StopReceive();
            }
        }
    }

    /// <summary>
    /// The sending side of a stream: its RTP packets go to the owning track, which assembles
    /// them into frames, and a BYE in its RTCP ends the session.
    /// </summary>
    public class RtpStreamParticipant : RtpParticipant
    {
        private RtpStream stream;

        public RtpStreamParticipant(RtpStream stream, IPEndPoint rtpEndPoint) : base(0, rtpEndPoint)
        {
            this.stream = stream;
        }

        public void AddRtpData(byte[] data)
        {
            RtpPacket packet = new RtpPacket(data);
            if (packet.IsValidPacket)
                stream.owner.AddPacket(packet);
        }

        public void AddRtcpData(byte[] data)
        {
            uint offset = 0;
            foreach (RtcpPacket p in new RtcpCompoundPacket().ParseData(data, ref offset))
            {
                if (p.PacketType == RtcpPacket.BYE)
                {
                    stream.owner.Owner.OnServerSendBYE(stream, EventArgs.Empty);
                    break;
                }
            }
        }
    }
}
