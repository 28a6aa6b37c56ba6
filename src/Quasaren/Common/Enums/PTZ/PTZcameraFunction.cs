namespace Quasaren.Common.Enums.PTZ
{
    /// <summary>
    /// Byte-sized, so each code fits in one command byte. The high nibble groups the codes: 0x0_ is
    /// motion, 0x1_ is iris and focus, 0x3_ to 0x4_ are presets and stored motions, 0x5_ are menu
    /// keys, and 0x8_ to 0xA_ are extended.
    /// </summary>
    public enum PTZcameraFunction : byte
    {
        // joystic displacement
        stop = 0x00, joystickNormalMode = 0x01, joystickTurboMode = 0x02,
        
        // iris focus
        irisPlus = 0x10, irisMinus = 0x11,
        /// <summary>
        /// The auto modes come after the manual plus/minus pairs, so irisAuto is 0x15, after
        /// focusAuto, and not next to the iris pair.
        /// </summary>
        focusPlus = 0x12, focusMinus = 0x13, focusAuto = 0x14, irisAuto = 0x15,

        // display adjustment
        presetMove = 0x30, presetSet = 0x31, presetClear = 0x32, presetMenu = 0x41,
        /// <summary>
        /// Each stored-motion kind takes three consecutive codes in move, set, clear order,
        /// continuing on from the preset codes 0x30 to 0x32.
        /// </summary>
        tourMove = 0x33, tourSet = 0x34, tourClear = 0x35,
        patternMove = 0x36, patternSet = 0x37, patternClear = 0x38,   
        /// <summary>
        /// The two pattern recording codes come after patternClear, which moves the autoscan codes
        /// to start at 0x3B.
        /// </summary>
        patternRecordOn = 0x39, patternRecordOff = 0x3A,
        autoscanMove = 0x3B, autoscanSet = 0x3C, autoscanClear = 0x3D,
        /// <summary>
        /// globalClear at 0x40 ends this run, and presetMenu above takes the next code, 0x41.
        /// </summary>
        globalMove = 0x3E, globalSet = 0x3F, globalClear = 0x40,

        // special functions
        menu = 0x50, esc = 0x51, alarm = 0x52,
        home = 0x53, idle = 0x54, reset = 0x55, enter = 0x56,   
        CommandHotkeyUp = 0x57, CommandHotkeyDown = 0x58, CommandHotkeyLeft = 0x59, CommandHotkeyRight = 0x5A,

        // extended methods     
        outputOn = 0x80, outputOff = 0x81,
        selectVisionMode = 0x82, selectAesMode = 0x83,
        selectShutterMode = 0x84, selectBlcMode = 0x85, selectWdrMode = 0x86,
        specialFunctionOn = 0x90, specialFunctionOff = 0x91,
        /// <summary>
        /// setPosition and getPosition sit at 0x9F and 0xA0, on either side of a nibble boundary.
        /// </summary>
        setPosition = 0x9F, getPosition = 0xA0,

        // asynchronous functions for alarm and error retrieval
        // alarm number = value of function
        // 1 = 0x10, 2 = 0x11 ... 16 = 0x1F
        getAlarmInput_1_16 = 0xB0, getAlarmInput_17_32 = 0xB1,

        // returns last error which is on the alarm wireline
        getLastCommandError = 0xF1,

        // returns a general code response communication errors
        getGeneralErrorCode = 0xFF,

        // Other spellings, as the remote-server stream and the server's PTZ handling name them.
        Stop = stop,
        PTZcameraFunctionNone = stop,
        Move = joystickNormalMode,
        SimpleMove = 0x03,     // a move held on (the server keeps the PTZ timestamps ahead)
        PTZcameraFunctionManualControl = joystickNormalMode,

        // The spellings of CtrlPTZ's keypad. Stopping a tour or a scan (sent with -1) stops the
        // motion; on and off switch the output the keypad number names.
        PTZ_CAMERA_MENU = menu, PTZ_CAMERA_MENU_CANCEL = esc, PTZ_CAMERA_HOME = home, PTZ_CAMERA_ENTER = enter,
        PTZ_CAMERA_PRESET_GO = presetMove, PTZ_CAMERA_PRESET_SET = presetSet, PTZ_CAMERA_PRESET_REMOVE = presetClear,
        PTZ_CAMERA_PATTERN_RECORD = patternRecordOn, PTZ_CAMERA_PATTERN_PLAYBACK = patternMove,
        PTZ_CAMERA_TOUR_START = tourMove, PTZ_CAMERA_TOUR_STOP = stop,
        PTZ_CAMERA_SCAN_START = autoscanMove, PTZ_CAMERA_SCAN_STOP = stop,
        PTZ_CAMERA_FOCUS_FAR = focusPlus, PTZ_CAMERA_FOCUS_NEAR = focusMinus, PTZ_CAMERA_AUTO_FOCUS = focusAuto,
        PTZ_CAMERA_IRIS_OPEN = irisPlus, PTZ_CAMERA_IRIS_CLOSE = irisMinus,
        PTZ_CAMERA_ON = outputOn, PTZ_CAMERA_OFF = outputOff,

        // The stored motions an I/O scenario's PTZ action runs, and no function chosen yet.
        preset = presetMove, tour = tourMove, pattern = patternMove, autoscan = autoscanMove,
        // and the names the scenario's PTZ settings control (CtrlCfgPTZ) gives them
        presetx = presetMove, tourx = tourMove, patternx = patternMove, autoscanx = autoscanMove,
        Undefined = 0xFE,

        // The spellings of the BelleMex driver; the stop of a tour and of an auto run get codes
        // of their own, after presetMenu, since that driver tells them apart from a plain stop.
        GoToPreset = presetMove, SaveAsPreset = presetSet,
        StartCruise = tourMove, StartRound = autoscanMove, StartAuto = patternMove,
        StartWiper = specialFunctionOn, StopAction = stop,
        StopAuto = 0x42, StopCruise = 0x43,

        // The spellings of the ONVIF camera and the Solmelio cameras; the washer pump and
        // the presets that keep the motor zoom get codes of their own.
        FocusIncrease = focusPlus, FocusDecrease = focusMinus, IrisIncrease = irisPlus, IrisDecrease = irisMinus,
        FocusAuto = focusAuto, PresetRecall = presetMove, PresetSet = presetSet, GoToHome = home,
        TourRun = tourMove, PatternRun = patternMove, AutoscanRun = autoscanMove,
        focus_far = focusPlus, focus_near = focusMinus, focus_auto = focusAuto, iris_open = irisPlus, iris_close = irisMinus,
        tour_start = tourMove, pattern_start = patternMove, autopan_start = autoscanMove,
        Pump_on = 0x44, Pump_seting = 0x45, Pump_runpreset = 0x46,
        preset_motor_zoom_call = 0x47, preset_motor_zoom_set = 0x48,
        // The spellings of the TV cameras
        SetPreset = presetSet, Preset = presetMove, RunTrace = patternMove, RunCruise = tourMove, RandomScan = autoscanMove,
        LampOn = outputOn, LampOff = outputOff, IrisOpener = irisPlus, IrisCloser = irisMinus, Home = home, FocusNear = focusMinus,
        // The spellings of the ipGO camera
        funcFocus_Far = focusPlus, funcFocus_Near = focusMinus, funcFocus_OneShoot = focusAuto, funcPosDiaphragm_Open = irisPlus, funcPosDiaphragm_Close = irisMinus,
        // and of the Nvr5k channel, which runs the preset its number names
        SetIrisOpen = irisPlus, SetIrisClose = irisMinus, SetFocusFar = focusPlus, SetFocusNear = focusMinus, RunFunctionNum = presetMove,
        // and of the Zenvolin camera, whose moves carry their speeds (zero speeds stop it)
        FUNC_PTZ_BEGIN_INDEX = joystickNormalMode, FUNC_PTZ_MOVE = joystickNormalMode,
        // and of the Nvr6k channel; the motor zoom, the wiper's wipe, the heater and the blower get codes of their own
        MotorIrisOpen = irisPlus, MotorIrisClose = irisMinus, PresetAutoOn = tourMove, ScanAutoOn = autoscanMove,
        AutoWiperOn = specialFunctionOn, AutoWiperOn2 = Pump_on, MotorZoomTele = 0x16, MotorZoomWide = 0x17,
        AutoWiperOn3 = 0x49, WeatherProtectionHeaterOn = 0x4A, WeatherProtectionBlowerOn = 0x4B,
        // and the two functions of the DvrHD recorders that get codes of their own
        AutoFix = 0x4C, LockScreen = 0x4D
    }
}
