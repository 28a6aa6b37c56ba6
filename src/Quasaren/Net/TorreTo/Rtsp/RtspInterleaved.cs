using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp;

/// <summary>
/// Interleaved message that allows RTP traffic as well
/// </summary>
public class RtspInterleaved : BaseMessage, IBinaryReader
{
    byte channel;
    int length;
    byte[] data;

    #region BinaryReader
    //for using RTSP over http tunneling it's complicated to parse messages
    //so moving to a binary reader approach
    int bytesRead = 0;
    bool headerComplete = false;
    #endregion

    /// <summary>
    /// Create an empty message. MessageType is INTERLEAVED
    /// </summary>
    public RtspInterleaved()
    {
        MessageType = MessageTypes.INTERLEAVED;
    }

    /// <summary>
    /// Create a message for the given channel and data. MessageType is INTERLEAVED
    /// </summary>
    public RtspInterleaved(int channel, byte[] data)
    {
        MessageType = MessageTypes.INTERLEAVED;
        this.channel = (byte)channel;
        this.data = data;
        length = data.Length;
    }

    public byte Channel
    {
        get { return channel; }
        set { channel = value; }
    }

    public int Length
    {
        get { return length; }
        set { length = value; }
    }

    public byte[] Data
    {
        get { return data; }
        set { data = value; }
    }

    /// <summary>
    /// Interleaved messages are not parsed from text; always returns 0.
    /// </summary>
    public override int Parse(ref string stringToparse)
    {
        return 0;
    }


    #region IBinaryReader Members

    /// <summary>
    /// Read an interleaved packet ('$', channel, 16-bit length, data), possibly over several calls.
    /// </summary>
    /// <param name="array">Received bytes</param>
    /// <param name="offset">Start position; advanced by the bytes consumed</param>
    /// <param name="length">End position in the array</param>
    /// <returns>Success when the packet is complete, MoreDataRequired or Error otherwise</returns>
    public ReadResult Parse(byte[] array, ref int offset, int length)
    {
        int startOffset = offset;
        int i = offset;
        ReadResult res = ReadResult.MoreDataRequired;
        int bytesReadBeforeThisItr = bytesRead;

        for (i = offset; i < length; i++)
        {
            if (!headerComplete)
            {
                if (bytesRead == 0)
                {
                    if (array[i] != Constants.dollar)
                    {
                        // A packet must begin with '$'. Any other first byte is an error and the
                        // state is reset.
                        res = ReadResult.Error;
                        break;
                    }
                    else
                    {
                        bytesRead++;
                    }

                    continue;
                }//skip $
                else if (bytesRead == 1)
                {
                    channel = array[i];
                    bytesRead++;
                    continue;
                }
                else if (bytesRead == 2)
                {
                    // The length is big-endian over bytes 2 and 3. For example: 0x01 0x2C gives
                    // 300.
                    this.length = array[i];
                    this.length <<= 8;
                    bytesRead++;
                    continue;
                }
                else if (bytesRead == 3)
                {
                    this.length |= array[i];
                    bytesRead++;
                    headerComplete = true;
                    continue;
                }
                else
                {
                    res = ReadResult.Error;
                    break;
                }
            }

            if (headerComplete)
            {
                // The buffer is allocated only on the first data pass, when exactly the 4 header
                // bytes have been read. Later calls keep filling the same array.
                if (bytesRead == 4)
                    data = new byte[this.length];

                int howmuch = 0;
                int dataStart = bytesRead - 4;
                // When fewer bytes are available than remain in the packet, all of them are copied
                // and more data is still needed.
                if ((this.length - dataStart) > (length - i))
                    howmuch = length - i;
                else
                {
                    howmuch = this.length - dataStart;
                    res = ReadResult.Success;
                }
                Array.Copy(array, i, data, dataStart, howmuch);
                // i moves past the copied bytes. The break that follows stops the loop, so i ends
                // up marking what was consumed.
                i += howmuch;
            }

            // The loop runs its body at most once after the header, so one call reads at most one
            // packet.
            break; // we are complete or partial, either way, we are done
        }//end for

        switch (res)
        {
            case ReadResult.Error:
                bytesRead = 0;
                headerComplete = false;
                break;
            case ReadResult.MoreDataRequired:
                // The progress is saved so the next call picks up in the header or the data where
                // this one stopped.
                bytesRead = bytesReadBeforeThisItr + (i - startOffset);
                break;
            case ReadResult.Success:
                bytesRead = 0;
                headerComplete = false;
                break;
        }

        offset = offset + (i - startOffset);
        return res;
    }
    #endregion

    public byte[] ToBinary()
    {
        // 4 header bytes are followed by the payload, and only the low 16 bits of length are
        // written. A payload over 65535 bytes would be written with a wrong length.
        byte[] ret = new byte[length + 4];
        ret[0] = Constants.dollar;
        ret[1] = channel;
        ret[2] = (byte)(length >> 8);
        ret[3] = (byte)(length & 0xff);
        Array.Copy(data, 0, ret, 4, length);
        return ret;
    }

    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder(
            String.Format("{0}{1}{2}", 
            Constants.dollar.ToString("X").PadLeft(2,'0'), 
            channel.ToString("X").PadLeft(2,'0'), 
            ((ushort)length).ToString("X").PadLeft(4,'0')));
        sb.AppendFormat(HexString.BytesToHexString(data), new object[0]);
        return sb.ToString();
    }
}
