/*
 * Groups the RTP packets of one frame under an id and a key-frame flag. The list starts empty and
 * callers fill it through Packets. Dispose disposes each packet in the list and then empties it.
 */
using System;
using System.Collections.Generic;


namespace Quasaren.Net.TorreTo.Rtp
{
    public class RtpPacketizedFrame : IDisposable
    {
        private bool isKeyFrame;
        private long id;
        private List<RtpPacket> packets=new List<RtpPacket>();

        public RtpPacketizedFrame(bool isKeyFrame, long id)
        {
            this.isKeyFrame = isKeyFrame;
            this.id = id;
        }

        public long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public bool IsKeyFrame
        {
            get { return this.isKeyFrame; }
            set { this.isKeyFrame = value; }
        }

        public List<RtpPacket> Packets
        {
            get { return this.packets; }
            set { this.packets = value; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A false disposing argument returns at once, so the packets are only touched through
        /// Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            foreach (RtpPacket item in this.packets)
            {
                item.Dispose();
            }
            // Emptying the list means a second Dispose call finds nothing and disposes no packet
            // twice.
            packets.Clear();
        }

        #endregion

        public override string ToString()
        {
            // Packets[0] throws ArgumentOutOfRangeException on an empty frame. Format index 3 puts
            // the first packet's timestamp second in the text.
            return string.Format("Id: {0}, TimeStamp: {3}, KeyFrame: {1}, Packets: {2}", Id, IsKeyFrame, Packets.Count, Packets[0].Timestamp);
        }
    }
}
