/*
 * Concrete, serializable ZenvolinIPC used as the IPC1100 device object and as ZenvolinCreator's
 * probe connection.
 */
using System;

namespace Quasaren.Devices.Zenvolin
{
    [Serializable]
    public class SZenvolinIPC:ZenvolinIPC{}
}
