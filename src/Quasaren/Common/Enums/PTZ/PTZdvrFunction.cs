namespace Quasaren.Common.Enums.PTZ
{
    /// <summary>
    /// Byte-sized recorder codes. A member without an explicit value takes the previous value plus
    /// one, so esc is 0x21 and indexOut is 0x2A.
    /// </summary>
    public enum PTZdvrFunction : byte
    {
        // joystic displacement
        stop = 0x00, joystickNormalMode = 0x01,

        // display adjust
        mainMonitorDisplayChannel = 0x10, mainMonitorDisplaySequence = 0x11, mainMonitorDisplayUserArray = 0x12, mainMonitorDisplayDivision = 0x13,
        /// <summary>
        /// The spot monitor codes repeat the main monitor set shifted up by 4, giving 0x14 to 0x17.
        /// </summary>
        spotMonitorDisplayChannel = 0x14, spotMonitorDisplaySequence = 0x15, spotMonitorDisplayUserArray = 0x16, spotMonitorDisplayDivision = 0x17,
        
        // special functions
        enter = 0x20, esc, menu, alarm,
        zoom, freeze, PTZ, sel, triplex, indexIn, indexOut,
        
        // more special functions        
        increment = 0x40, decrement, next, previous,
        /// <summary>
        /// Counting on from increment at 0x40 gives cursorRight 0x44 and cursorUp 0x47.
        /// </summary>
        cursorRight, cursorLeft, cursorDown, cursorUp,
        
        // mamager functions
        playForward = 0x40, playRewerse, fastForward, rewind, pause, nextFrame, previousFrame, search, record, panicRecord,

        // jog shuttle control methods
        shuttle = 0x60, jog,

        // asynchronous functions for alarm and error retrieval
        // alarm number = value of function 1 = 0x10 , 2 = 0x11, .., 16 = 0x1F
        getAlarmInput_1_16 = 0xB0, getAlarmInput_17_32 = 0xB1,
        
        // returns last error which is on the alarm wireline
        getLastCommandError = 0xF1,
        
        // returns a general code response communication errors
        getGeneralErrorCode = 0xFF
    }
}
