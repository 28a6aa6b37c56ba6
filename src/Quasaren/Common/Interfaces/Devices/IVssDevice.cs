/*
 * A named device that exposes the list of its camera streams.
 */
using System.Collections.Generic;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IVssDevice : IIdentity
    {
        List<ICameraStream> Streams { get; }
    }
}
