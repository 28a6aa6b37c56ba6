using System;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// t=&lt;start time&gt; &lt;stop time&gt; in NTP seconds; "0 0" is a session without bounds.
    /// </summary>
    public class SdpTime : BaseField
    {
        private string start = "0";
        private string stop = "0";

        public SdpTime() : base('t')
        {
        }

        public string Start { get => start; set => start = value; }

        public string Stop { get => stop; set => stop = value; }

        public override string Value
        {
            get { return start + " " + stop; }
            set { Parse(value); }
        }

        public override bool Parse(string text)
        {
            string[] parts = (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
                return false;
            start = parts[0];
            stop = parts[1];
            return true;
        }
    }
}
