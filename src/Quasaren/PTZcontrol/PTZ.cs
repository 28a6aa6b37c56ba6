using System;
using Quasaren.Common.Enums.PTZ;

namespace Quasaren.PTZcontrol
{
    /// <summary>
    /// Builds the PTZ packet that a camera channel sends to its dome. Pelco-D is the one protocol
    /// built here; the Calsavex protocols have no description in the tree, so for them (and for
    /// functions Pelco-D has no command for) Packet gives null, which the callers report as FAIL.
    /// </summary>
    public class PTZ
    {
        /// <summary>
        /// X pans, Y tilts (positive = right/up), Z zooms (positive = tele); param[0] is the preset
        /// number of the preset functions.
        /// </summary>
        public byte[] Packet(byte protocol, byte id, int X, int Y, int Z, byte functionMain, byte function, params int[] param)
        {
            if ((PTZprotocolType)protocol != PTZprotocolType.PelcoD || (PTZfunctionMain)functionMain != PTZfunctionMain.cameraDirectControl)
                return null;

            byte cmd1 = 0, cmd2 = 0, data1 = 0, data2 = 0;
            switch ((PTZcameraFunction)function)
            {
                case PTZcameraFunction.stop:
                    break;
                case PTZcameraFunction.joystickNormalMode:
                case PTZcameraFunction.joystickTurboMode:
                    if (X > 0) cmd2 |= 0x02; else if (X < 0) cmd2 |= 0x04;
                    if (Y > 0) cmd2 |= 0x08; else if (Y < 0) cmd2 |= 0x10;
                    if (Z > 0) cmd2 |= 0x20; else if (Z < 0) cmd2 |= 0x40;
                    data1 = (byte)Math.Min(Math.Abs(X), 0x3F);
                    data2 = (byte)Math.Min(Math.Abs(Y), 0x3F);
                    if ((PTZcameraFunction)function == PTZcameraFunction.joystickTurboMode && data1 == 0x3F)
                        data1 = 0xFF;
                    break;
                case PTZcameraFunction.focusPlus: cmd2 = 0x80; break;
                case PTZcameraFunction.focusMinus: cmd1 = 0x01; break;
                case PTZcameraFunction.irisPlus: cmd1 = 0x02; break;
                case PTZcameraFunction.irisMinus: cmd1 = 0x04; break;
                case PTZcameraFunction.presetSet: cmd2 = 0x03; data2 = Preset(param); break;
                case PTZcameraFunction.presetClear: cmd2 = 0x05; data2 = Preset(param); break;
                case PTZcameraFunction.presetMove: cmd2 = 0x07; data2 = Preset(param); break;
                default:
                    return null;
            }

            byte[] packet = new byte[] { 0xFF, id, cmd1, cmd2, data1, data2, 0 };
            packet[6] = (byte)((id + cmd1 + cmd2 + data1 + data2) & 0xFF);
            return packet;
        }

        private static byte Preset(int[] param)
        {
            return (byte)(param != null && param.Length > 0 ? param[0] : 0);
        }
    }
}
