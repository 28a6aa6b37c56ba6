using Quasaren.Common.Enums.PTZ;
using Quasaren.PTZcontrol;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // A camera channel builds its dome's PTZ command with PTZ.Packet and sends the bytes as they are.
    public class PtzPacketTests
    {
        [Fact]
        public void PelcoD_joystick_move_sets_direction_bits_speeds_and_checksum()
        {
            byte[] packet = new PTZ().Packet((byte)PTZprotocolType.PelcoD, 1, 20, -10, 0,
                (byte)PTZfunctionMain.cameraDirectControl, (byte)PTZcameraFunction.joystickNormalMode);

            // right (0x02) + down (0x10); pan speed 20, tilt speed 10; sum of bytes 1..5 mod 256
            Assert.Equal(new byte[] { 0xFF, 0x01, 0x00, 0x12, 20, 10, 0x31 }, packet);
        }

        [Fact]
        public void Protocol_without_description_gives_no_packet()
        {
            Assert.Null(new PTZ().Packet((byte)PTZprotocolType.CalsavexC, 1, 0, 0, 0,
                (byte)PTZfunctionMain.cameraDirectControl, (byte)PTZcameraFunction.stop));
        }
    }
}
