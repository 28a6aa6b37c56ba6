/*
 * Lists the PTZ actions passed to RunPtzCommand. Values 1 to 14 move, focus, zoom or work the
 * iris, and values from 100 up are control commands.
 */
namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public enum PtzCommand
    {
        /// <summary>
        /// Zero is the default value of the enum, so an unset PtzCommand reads as Unknown.
        /// </summary>
        Unknown = 0,
        MOVE_TOP = 1,
        MOVE_BOTTOM = 2,
        MOVE_LEFT = 3,
        MOVE_RIGHT = 4,
        MOVE_LEFT_TOP = 5,
        MOVE_LEFT_BOTTOM = 6,
        MOVE_RIGHT_TOP = 7,
        MOVE_RIGHT_BOTTOM = 8,
        MOVE_FOCUSNEAR = 9,
        MOVE_FOCUSFAR = 10,
        MOVE_ZOOMIN = 11,
        MOVE_ZOOMOUT = 12,
        MOVE_IRISOPEN = 13,
        MOVE_IRISCLOSE = 14,
        /// <summary>
        /// Control commands start at 100, and no value from 15 to 99 is defined.
        /// </summary>
        CONTROL_STOP = 100,
        CONTROL_PRESETGO = 101,
        CONTROL_CRUISEGO = 102,
        CONTROL_PRESETSET = 103,
        CONTROL_CRUISESTOP = 104,
        CONTROL_TRACKSTART = 105,
        CONTROL_TRACKSTOP = 106,
        CONTROL_TRACKSET = 107,
        CONTROL_TRACK_SCAN_START = 108,
        CONTROL_TRACK_SCAN_STOP = 109,
        CONTROL_AUTO_SCAN_START = 110,
        CONTROL_AUTO_SCAN_STOP = 111,
        CONTROL_OPEN_LAMP = 112,
        CONTROL_CLOSE_LAMP = 113,
        CONTROL_OPEN_WIPER = 114,
        CONTROL_CLOSE_WIPER = 115,
        /// <summary>
        /// The driver's commands that the recorder's PTZ set above lacks.
        /// </summary>
        WiperWashing = 116,
        /// <summary>
        /// These follow on from 116 without a gap.
        /// </summary>
        WiperWiper = 117,
        HeaterOn = 118,
        FanOn = 119
    }
}
