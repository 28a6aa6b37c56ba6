namespace Quasaren.Common.Base.Devices;

public enum DetectigState
{
    /// <summary>
    /// Detected is 0, so an unset state reads as Detected.
    /// </summary>
    Detected,
    Failed,
    Exist,
    AddressToCheck,
    Connecting,
    Success,
    Unsupported
}
