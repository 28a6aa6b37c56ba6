namespace Quasaren.Net.TorreTo.Rtsp;

/// <summary>
/// Ring buffer of text lines separated by CRLF.
/// </summary>
internal class LinesBuffer
{
    private const int BUFF_LEN = 256;
    private const string LINE_SEPARATOR = "\r\n";

    private string[] strBuff = new string[BUFF_LEN];
    private int position = 0;
    private int popPosition = 0;

    public LinesBuffer() { }

    /// <summary>
    /// Take the next buffered line and clear its slot.
    /// </summary>
    /// <param name="line">The line taken from the buffer.</param>
    /// <returns>Number of lines pushed but not yet popped.</returns>
    public int PopLine(out string line)
    {
        // Slots are reused modulo 256. More than 256 lines pushed without being popped overwrite
        // the oldest ones.
        line = strBuff[popPosition % BUFF_LEN];
        strBuff[popPosition % BUFF_LEN] = "";
        popPosition++;
        // This can go negative when more lines are popped than were pushed. Each such pop returns
        // an empty line, or null if the slot was never used.
        return position - popPosition;
    }

    /// <summary>
    /// Split the string into lines and store them. A trailing part without
    /// separator is appended to the current slot.
    /// </summary>
    /// <param name="str">The string to split.</param>
    /// <returns>Always true.</returns>
    public bool PushString(ref string str)
    {
        int offset = 0;
        // A string that starts with CRLF closes the line that was being built from the previous
        // push.
        if (str.StartsWith(LINE_SEPARATOR))
        {
            offset += LINE_SEPARATOR.Length;
            position++;
        }

        // The loop runs to the end of the string. Text with no separator after it is kept
        // whole by the Substring below.
        while (offset < str.Length)
        {
            int pos = str.IndexOf(LINE_SEPARATOR, offset);
            if (pos >= offset)
            {
                // Text before each CRLF is appended to the slot's content, so it completes a
                // partial line joined earlier with +=.
                strBuff[position % BUFF_LEN] += str.Substring(offset, pos - offset);
                position++;
                offset = pos + LINE_SEPARATOR.Length;
            }
            else
            {
                strBuff[position % BUFF_LEN] += str.Substring(offset, str.Length - offset);
                break;
            }
        }
        return true;
    }
}
