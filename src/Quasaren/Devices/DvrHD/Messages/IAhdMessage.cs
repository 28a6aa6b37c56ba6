/*
 * Contract for alarm handlers: a type code plus a routine that applies a native report.
 */
using System;

namespace Quasaren.Devices.DvrHD.Messages
{
    interface IAhdMessage
    {
        ushort AlarmType { get; }
        void ExecuteAlarm(DvrHDDevice self, ushort type, IntPtr data, uint size, IntPtr userParam, bool useDefalut = true, int channel_ = 0, int status_ =0);
    }

}
