/*
 * Holds the native device handle that both PTZ methods send their requests to.
 */
using System;
using Newtonsoft.Json;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix
{
    public partial class PtzModule
    {
        IntPtr deviceHandler;
        PtzModule() { }
        public PtzModule(IntPtr deviceHandler)
        {
            this.deviceHandler = deviceHandler;
        }
    }
}
