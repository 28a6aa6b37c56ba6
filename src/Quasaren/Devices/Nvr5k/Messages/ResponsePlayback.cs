/*
 * Collects the values A0, A1 and so on from a playback reply into the list A.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponsePlayback : MessageResponse
    {
        public List<int> A = new List<int>();

        public ResponsePlayback(XElement parameters) : base(HeaderType.Playback)
        {

            if (parameters != null)
            {
                int Val = 0;
                int i = 0;
                // Reads in order and stops at the first value that is missing or 0. For example,
                // A0=7 and A1=3 with no A2 give the list 7, 3, while A0=0 gives an empty list.
                do
	    {
                    Val = Message.GetAttributeInteger(parameters, "A" + i.ToString());
                    if (Val != 0)
                        A.Add(Val);
                    i++;
	    } while (Val != 0);
            }
        }
    }



}
