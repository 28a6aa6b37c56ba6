namespace Quasaren.Common.Enums.PTZ
{
    /// <summary>
    /// most significant bit (MSB) of bits 3, and 4 specifies speed mode
    /// 0 indicates normal mode and 1 indicates turbo mode;
    /// </summary>
    public enum PTZmode : byte
    {
        /// <summary>
        /// normal is zero, so a value that leaves the 0x10 bit clear reads as normal mode.
        /// </summary>
        normal = 0x00,
        turbo = 0x10,

        // The spellings CtrlPTZ's Control switch toggles between.
        TH_MODE = normal,
        TC_MODE = turbo
    }
}
