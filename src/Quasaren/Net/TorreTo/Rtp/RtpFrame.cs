using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtp;

/// <summary>
///     Rtp frame class.
///     This class is nessesary to handle out of order rtp packets and assumble rtp packets to a frame.
/// </summary>
public class RtpFrame : IDisposable
{
    /// <summary>
    /// Caps the assembled frame, custom header included; GetAssembledFrame returns null above it.
    /// </summary>
    public const int MAX_SIZE = 1024 * 1024;
    protected DateTime creationTime;
    protected byte[] customHeader;
    protected RtpExtensionHeader extension;
    protected bool frameComplete;
    protected uint lastSeq;
    protected uint lowestSequence;
    protected uint pushedBytes;
    /// <summary>
    /// Keyed by sequence number, so Values always iterate in ascending sequence order whatever the
    /// arrival order, and a repeated sequence number replaces the stored packet.
    /// </summary>
    protected SortedList<uint, RtpPacket> sl;
    protected uint timestamp;
    /// <summary>
    /// MinValue marks "not set"; TimestampNet then derives and caches a value from timestamp.
    /// </summary>
    protected DateTime timeStampNet = DateTime.MinValue;
    protected bool bLastPacket = false;

    public RtpFrame()
    {
        sl = new SortedList<uint, RtpPacket>();
        pushedBytes = 0;
        creationTime = DateTime.Now;
        frameComplete = false;
        customHeader = null;
        timestamp = 0;
        lowestSequence = 0;
    }

    public RtpExtensionHeader Extension
    {
        get => extension;
        set => extension = value;
    }

    /// <summary>
    ///     Age of the frame in ms
    /// </summary>
    public int Age
    {
        get
        {
            var t = DateTime.Now.Subtract(creationTime);
            return (int)t.TotalMilliseconds;
        }
    }

    /// <summary>
    ///     Frame is completely received.
    /// </summary>
    public bool FrameComplete
    {
        get => frameComplete;
        set => frameComplete = value;
    }

    /// <summary>
    ///     Lowest recognized sequence number.
    /// </summary>
    public uint LowestSequenceNumber => lowestSequence;

    /// <summary>
    ///     Number of packets in this frame.
    /// </summary>
    public uint PacketCount => (uint)sl.Count;

    /// <summary>
    ///     Timestamp of this frame.
    /// </summary>
    public uint Timestamp => timestamp;

    /// <summary>
    ///     Timestamp of this frame machted to the wall clock
    /// </summary>
    public DateTime TimestampNet
    {
        get
        {
            if (timeStampNet == DateTime.MinValue)
                timeStampNet = DateTime.FromBinary(timestamp);
            return timeStampNet;
        }
        set => timeStampNet = value;
    }

    /// <summary>
    ///     Total payload size of this packet without the size of a stored custom header.
    /// </summary>
    public uint TotalPayloadSize => pushedBytes;

    /// <summary>
    ///     Contained Packets in this frame
    /// </summary>
    public IList<RtpPacket> Packets => sl.Values;

    /// <summary>
    ///     Return true, if the give packet is already present in the list
    /// </summary>
    /// <param name="p">incoming packet</param>
    /// <returns></returns>
    public bool ContainPacket(RtpPacket p)
    {
        if (sl.ContainsKey(p.SequenceNumber))
            return true;
        return false;
    }

    /// <summary>
    ///     Adds a new rtp packet to the frame. The rtp packet has to be in the same frame. (Same timestamp)
    /// </summary>
    /// <param name="p">rtp packet to add</param>
    public virtual void AddPacket(RtpPacket p)
    {
        AddPacketToQueue(p);
        CheckAndSetCompleted(p);
    }

    /// <summary>
    ///     Check completness of a frame depending the next frame sequence
    /// </summary>
    /// <param name="nextFrameSeq">first seq of next frame</param>
    /// <returns></returns>
    public bool CheckFrameIsCompleted(uint nextFrameSeq)
    {
        if (sl.Count < 1)
            return false;
        var lastreceived = sl.Keys[sl.Count - 1];
        // The keys have no gaps when last minus first equals count minus 1, e.g. keys 10..13 with
        // 4 packets. The frame is complete only if the marker was also seen and the next frame
        // starts right after the last key.
        if (lastreceived - sl.Keys[0] == sl.Count - 1 && bLastPacket)
            if (lastreceived == nextFrameSeq - 1)
                frameComplete = true;
        return frameComplete;
    }

    /// <summary>
    ///     Checks, if a frame is completed. That means, the rtp packets are in correct order and the marker is finally set.
    ///     This is payload specific
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    protected virtual bool CheckAndSetCompleted(RtpPacket p)
    {
        // Payload types 96 and up are dynamic, so the marker alone is not trusted: the sequence
        // range must also have no gaps.
        if (p.PayloadType > 95)
        {
            // The marker is remembered because the marker packet can arrive before the packets
            // that fill earlier gaps.
            if (p.Marker) bLastPacket = true;
            if (bLastPacket)
            {
                var packetCount = (uint)sl.Count;
                //Calc the "should" count of packets in the frame
                var totalCount = sl.Keys[sl.Count - 1] - sl.Keys[0] + 1;
                if (totalCount >= packetCount)
                {
                    if (totalCount == packetCount)
                        frameComplete = true;
                }
            }
        }
        else
        {
            // For static payload types the marker alone completes the frame, even if earlier
            // packets have not arrived.
            switch ((PayloadType)(byte)p.PayloadType)
            {
                case PayloadType.JPEG:
                    if (p.Marker)
                        // ISO/IEC 10918-1:1993(E): B.5 Markers
                        // rtp payload format for jpeg uses the m-bit to mark the last packet of a frame
                        frameComplete = true;
                    break;
                default:
                    if (p.Marker)
                        frameComplete = true;
                    break;
            }
        }

        return frameComplete;
    }

    /// <summary>
    ///     Add a packet to internal queue
    /// </summary>
    /// <param name="packet">packet to add</param>
    protected void AddPacketToQueue(RtpPacket packet)
    {
        // Only the first packet sets the frame timestamp; later packets are not compared against
        // it.
        if (sl.Count == 0)
            //this is the first packet in this frameholder, we take the timestamp from it
            timestamp = packet.Timestamp;
        // 0 stands for "unset" here.
        if (lowestSequence == 0 || lowestSequence > packet.SequenceNumber)
            //this packet has and lower seq -> set lowest
            lowestSequence = packet.SequenceNumber;
        if (sl.TryGetValue(packet.SequenceNumber, out var stored))
            pushedBytes -= stored.DataSize;
        pushedBytes += packet.DataSize;
        lastSeq = packet.SequenceNumber;
        sl[packet.SequenceNumber] = packet;

        // The most recent non-null extension wins.
        if (packet.Extension != null) //Set every time an extension header appear
            Extension = packet.Extension;
    }

    /// <summary>
    ///     Dispose this frame and all internal rtp packets
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only packets that implement IDisposable are disposed; the list is emptied either
            // way.
            var e = sl.Values.GetEnumerator();
            IDisposable tempD = null;
            while (e.MoveNext())
            {
                tempD = e.Current as IDisposable;
                if (tempD != null) tempD.Dispose();
            }

            sl.Clear();
        }
    }

    /// <summary>
    ///     Gets the assembled frame as a byte array. This is the main method to gather packet data from a rtp session to a
    ///     whole frame.
    /// </summary>
    /// <returns></returns>
    public virtual byte[] GetAssembledFrame()
    {
        if (sl.Count == 0 || pushedBytes == 0)
            return null;

        RtpPacket tempDataPacket;
        var custSize = 0;
        if (customHeader != null)
            custSize = customHeader.Length;
        // E.g. a 3-byte custom header plus 1000 payload bytes gives 1003, checked against MAX_SIZE
        // before allocating.
        var totalSize = (int)pushedBytes + custSize;
        if (totalSize > MAX_SIZE)
            //to big
            return null;
        var rawData = new byte[totalSize];
        //if the user stored a customheader, we copy it first
        if (customHeader != null)
            Array.Copy(customHeader, 0, rawData, 0, custSize);
        var offset = (uint)custSize;
        var lastSeqNo = (uint)0;

        // Copies in ascending sequence order and disposes each packet. The frame is consumed, so a
        // second call returns null.
        foreach (var temp in sl.Values)
        {
            tempDataPacket = temp;
            lastSeqNo = tempDataPacket.SequenceNumber;
            Array.Copy(tempDataPacket.DataPointer, 0, rawData, (int)offset, (int)tempDataPacket.DataSize);
            offset += tempDataPacket.DataSize;
            pushedBytes -= tempDataPacket.DataSize;
            tempDataPacket.Dispose();
        }

        sl.Clear();
        return rawData;
    }

    /// <summary>
    ///     Returns the custom header if it is stored
    /// </summary>
    /// <returns>custom header as byte array</returns>
    public virtual byte[] GetCustomHeader()
    {
        return customHeader;
    }

    /// <summary>
    ///     Gets the next avaiable packet from the rtp framebuffer. The packet will be removed from the framebuffer!
    ///     This is not recommended for normal use, that means for video or music playback.
    ///     Packets in this frame have not to be sequenced or have jumps in the sequence!
    /// </summary>
    /// <returns>The next available rtp packet or NULL</returns>
    public virtual RtpPacket GetNextPacket()
    {
        if (sl.Count != 0)
        {
            RtpPacket ret;
            // Returns only the lowest sequence packet; the loop never runs a second time.
            var e = sl.Values.GetEnumerator();
            while (e.MoveNext())
            {
                ret = e.Current;
                pushedBytes -= ret.DataSize;
                var rem = sl.Remove(ret.SequenceNumber);

                return ret;
            }
        }

        return null;
    }

    /// <summary>
    ///     Sets the custom header, that will be sent at the beginning of the assembled packet
    /// </summary>
    /// <param name="buffer">Byte array witch the header</param>
    public virtual void SetCustomHeader(byte[] buffer)
    {
        customHeader = buffer;
    }

    /// <summary>
    ///     Create the packet from the Data array full to the maximum of MAX_PACKET_SIZE
    /// </summary>
    /// <param name="data"></param>
    public virtual void CreatePackets(byte[] data)
    {
        var pos = 0;
        // Numbering restarts at 1 on every call.
        uint seq = 1;
        RtpPacket p = null;
        // Runs at least once, so empty data yields a single empty packet with the marker set.
        do
        {
            var mark = false;
            p = new RtpPacket();
            // Each packet carries at most MAX_PACKET_SIZE minus its header size. Only a shorter,
            // final chunk gets the marker inside the loop.
            var left = RtpPacket.MAX_PACKET_SIZE - (int)p.HeaderSize;
            var size = 0;
            if (data.Length - pos >= left)
            {
                size = left;
            }
            else
            {
                mark = true;
                size = data.Length - pos;
            }

            //to big for Mem
            if (size > RtpPacket.MAX_PACKET_SIZE) return;

            p.DataPointer = new byte[size];
            Array.Copy(data, pos, p.DataPointer, 0, size);
            p.Marker = mark;
            p.SequenceNumber = seq++;

            AddPacket(p);
            pos += size;
        } while (pos < data.Length);

        // When the data length is an exact multiple of the chunk size, no chunk was shorter, so
        // the last packet is marked here. AddPacket has already run for it without the marker.
        if (p != null)
            p.Marker = true;
    }

    /// <summary>
    ///     Set the timestamp for all packets in this frame
    /// </summary>
    /// <param name="time"></param>
    public void SetTimestamp(uint time)
    {
        // The timestamps of the stored packets are overwritten too, not just the frame's.
        timestamp = time;
        foreach (var x in sl.Values)
            x.Timestamp = time;
    }

    public override string ToString()
    {
        return string.Format("Timestamp={0}, Age={1}, FrameComplete={2}, Packets={3}", Timestamp, Age, FrameComplete,
            PacketCount);
    }
}
