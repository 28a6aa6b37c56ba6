/*
 * A single switchable output, with hidden, connected and on flags, a number, and a settable alarm
 * source.
 */
namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceOutput
    {
        bool Hidden { get; set; }

        bool Connected { get; set; }

        bool IsOn { get; set; }
        bool Set(bool state);

        int Num { get; set; }

        ISourceAlarmSystem SourceAlarmSystem { get; set; }

    }
}
