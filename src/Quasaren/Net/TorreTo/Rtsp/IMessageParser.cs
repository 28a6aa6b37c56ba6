using System;

namespace Quasaren.Net.TorreTo.Rtsp
{
    /// <summary>
    /// A message that reads itself from text; Parse returns the number of characters used.
    /// </summary>
    public interface IMessageParser
    {
        int Parse(ref String stringToparse);
    }
}
