/*
 * Sends a playback control command. Each handle in A becomes an attribute A0, A1 and so on,
 * followed by CMD as an integer and PARAM as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPlaybackControl : MessageRequest
    {
        public PlaybackCommand CMD { get; set; }
        public string PARAM { get; set; }

        /// <summary>
        /// SetTime and SetSpeed both write PARAM, so the last call wins.
        /// </summary>
        public void SetTime(DateTime time)      { PARAM = Utils.TimeToString(time); }
        
        public void SetSpeed(int speed)         {  PARAM = speed.ToString(); }

        /// <summary>
        /// A handle of 0 adds nothing, so the message then carries only CMD and PARAM.
        /// </summary>
        public RequestPlaybackControl() : this(0) {}

        /// <summary>
        /// The field initializer runs before the constructor body, so the list exists when the
        /// handle is added.
        /// </summary>
        public List<int> A = new List<int>();
        
        public RequestPlaybackControl(int handle) : base(HeaderType.PlaybackControl)
        {
            if(handle!=0)
                A.Add(handle);

            CMD = PlaybackCommand.Start;
            PARAM = "0";
            MessageVersion = 0;
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();

            var atr = new List<XAttribute>();
            // For example, A holding 5 and 9 gives A0="5" A1="9", then CMD and PARAM.
            for (int i = 0; i < A.Count; i++)
                atr.Add(new XAttribute("A" + i.ToString(), A[i]));

            atr.Add(new XAttribute("CMD", (int)CMD));
            atr.Add(new XAttribute("PARAM", PARAM));

            // attribute look like "A0 A1 A2  A3 A4  .. A12 CMD PARAM" 

            var param = new XElement("PARAMETERS", atr.ToArray());
            xml.Add(param);
            return xml;
        }



    }
}
