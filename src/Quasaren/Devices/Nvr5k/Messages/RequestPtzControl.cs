/*
 * Sends a pan, tilt and zoom command for one channel. The nested enums give the integers sent as
 * CMD and STP, and the channel and speed are sent as CH and SPD, so starting a move and stopping
 * it are two messages that differ only in Action.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPtzControl : MessageRequest
    {
        /// <summary>
        /// The enum values are sent as they stand, so renumbering one changes what the device
        /// receives.
        /// </summary>
        public enum PtzCommand
        {
            LIGHT_PWRON = 2,
            WIPER_PWRON = 3,
            FAN_PWRON = 4,
            HEATER_PWRON = 5,
            AUX_PWRON1 = 6,
            AUX_PWRON2 = 7,
            ZOOM_IN = 11,
            ZOOM_OUT = 12,
            FOCUS_NEAR = 13,
            FOCUS_FAR = 14,
            IRIS_OPEN = 15,
            IRIS_CLOSE = 16,
            TILT_UP = 21,
            TILT_DOWN = 22,
            PAN_LEFT = 23,
            PAN_RIGHT = 24,
            UP_LEFT = 25,
            UP_RIGHT = 26,
            DOWN_LEFT = 27,
            DOWN_RIGHT = 28,
            PAN_AUTO = 29
        }

        /// <summary>
        /// Sent as STP: 0 starts the command and 1 stops it.
        /// </summary>
        public enum PtzAction
        {
            Start=0,
            Stop=1
        }

        public int Channel { get; set; }
        public int Speed { get; set; }
        public PtzCommand Command { get; set; }
        public PtzAction Action { get; set; }

        public RequestPtzControl() : base(HeaderType.PtzControl) { MessageVersion = 0; }
        

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();
            // All four values are written as decimal strings, with enums cast to int first.
            xml.Add(new XElement("PARAMETERS",
                                    new XAttribute("CH", Channel.ToString()),
                                    new XAttribute("CMD", ((int)Command).ToString()),
                                    new XAttribute("STP", ((int)Action).ToString()),
                                    new XAttribute("SPD", Speed.ToString())));
            return xml;
        }

        /// <summary>
        /// Two requests are equal when channel, speed, command and action all match; null or any
        /// other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var req = obj as RequestPtzControl;
            if (req != null)
            {
                if (req.Channel != this.Channel)
                    return false;
                if (req.Speed != this.Speed)
                    return false;
                if (req.Command != this.Command)
                    return false;
                if (req.Action != this.Action)
                    return false;
                return true;
            }
            return false;
        }

    }
}
