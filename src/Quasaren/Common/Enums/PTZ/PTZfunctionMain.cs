/*
 * Picks the target of a PTZ command as one byte: direct control of a camera, a DVR or a matrix, or
 * one of 32 DVR cameras in PTZ mode. Three names share 0x00, so turning that value back into text
 * may give any of them.
 */
namespace Quasaren.Common.Enums.PTZ
{
    /// <summary>
    /// leftw 5 bits
    /// (highest 3 bits of command byte);
    /// </summary>
    public enum PTZfunctionMain : byte
    {
        cameraDirectControl = 0x00,
        PTZfunctionMainNone = cameraDirectControl,
        PTZ_MOVE = cameraDirectControl,    // the Zenvolin camera's spelling
        dvrDirectControl = 0x10,
        matrixDirectControl = 0x20,

        /// <summary>
        /// DVR camera N takes 0xA0 + (N - 1): camera 1 is 0xA0, camera 16 is 0xAF, and camera 17 is
        /// 0xB0, so the run goes on without a gap up to 0xBF.
        /// </summary>
        dvrCamera01InPtzMode = 0xA0,
        dvrCamera02InPtzMode = 0xA1,
        dvrCamera03InPtzMode = 0xA2,
        dvrCamera04InPtzMode = 0xA3,
        dvrCamera05InPtzMode = 0xA4,
        dvrCamera06InPtzMode = 0xA5,
        dvrCamera07InPtzMode = 0xA6,
        dvrCamera08InPtzMode = 0xA7,
        dvrCamera09InPtzMode = 0xA8,
        dvrCamera10InPtzMode = 0xA9,
        dvrCamera11InPtzMode = 0xAA,
        dvrCamera12InPtzMode = 0xAB,
        dvrCamera13InPtzMode = 0xAC,
        dvrCamera14InPtzMode = 0xAD,
        dvrCamera15InPtzMode = 0xAE,
        dvrCamera16InPtzMode = 0xAF,

        dvrCamera17InPtzMode = 0xB0,
        dvrCamera18InPtzMode = 0xB1,
        dvrCamera19InPtzMode = 0xB2,
        dvrCamera20InPtzMode = 0xB3,
        dvrCamera21InPtzMode = 0xB4,
        dvrCamera22InPtzMode = 0xB5,
        dvrCamera23InPtzMode = 0xB6,
        dvrCamera24InPtzMode = 0xB7,
        dvrCamera25InPtzMode = 0xB8,
        dvrCamera26InPtzMode = 0xB9,
        dvrCamera27InPtzMode = 0xBA,
        dvrCamera28InPtzMode = 0xBB,
        dvrCamera29InPtzMode = 0xBC,
        dvrCamera30InPtzMode = 0xBD,
        dvrCamera31InPtzMode = 0xBE,
        dvrCamera32InPtzMode = 0xBF
    }
}
