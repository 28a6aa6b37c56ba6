/*
 * Concrete, serializable ZenvolinIPC4000 that ZenvolinCreator builds for the IPC4000 device type.
 */
using System;

namespace Quasaren.Devices.Zenvolin
{
    [Serializable]
    public class SZenvolinIPC4000 : ZenvolinIPC4000 {}
}
