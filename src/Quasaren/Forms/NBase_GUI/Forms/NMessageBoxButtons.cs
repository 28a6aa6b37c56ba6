namespace Quasaren.Forms.NBase_GUI.Forms
{
    /// <summary>
    /// Buttons of an NMessageBox. Yes, No and Cancel (4) are bits, so Yes | No is YesNo; OK is the
    /// single "Ok" button that NMessageBox shows for every set it does not list.
    /// </summary>
    public enum NMessageBoxButtons
    {
        OK = 0,
        Yes = 1,
        No = 2,
        YesNo = Yes | No,
        YesCancel = 5,
        NoCancel = 6,
        YesNoCancel = 7,
        OKCancel = 8,
        RetryCancel = 9,

        YYesNo = YesNo,
        yesNo = YesNo,
    }

    /// <summary>
    /// Icon of an NMessageBox (the system icons); Stop is the error icon.
    /// </summary>
    public enum NMessageBoxIcons
    {
        None = 0,
        Error,
        Question,
        Exclamation,
        Asterisk,
        Warning,
        Information,

        Stop = Error,
    }
}
