/*
 * Sends a preset command for one channel: set, delete or go to a preset. The channel, the command
 * number and the preset number go into CH, CMD and PN.
 */
using System.Collections.Generic;
using System.Xml.Linq;


namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPtzPreset : MessageRequest
    {

        /// 0x08 - set preset
        /// 0x09 - delete preset
        /// 0x27 - goto preset

        public enum PresetCommand
        {
            SET_PRESET = 8,
            CLE_PRESET = 9,
            /// <summary>
            /// 39 equals the 0x27 listed above.
            /// </summary>
            GOTO_PRESET = 39,
        }

        public int Channel { get; set; }
        public PresetCommand Command { get; set; }
        public int PresetNumber { get; set; }


        public RequestPtzPreset() : base(HeaderType.PtzPreset) { MessageVersion = 0; }
      
        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();
            xml.Add(new XElement("PARAMETERS",
                                  new XAttribute("CH", Channel.ToString()),
                                  new XAttribute("CMD", ((int)Command).ToString()),
                                  new XAttribute("PN", PresetNumber.ToString())));
            return xml;
        }
    }
}
