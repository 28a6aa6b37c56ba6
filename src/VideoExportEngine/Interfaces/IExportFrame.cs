/*
 * Shared frame contract: encoded bytes plus a timestamp, which the engine uses for audio gap
 * checks.
 */
using System;

namespace VideoExportEngine.Interfaces
{
    public interface IExportFrame
    {
        byte[] Payload { get; set; }
        DateTime TimeStamp { get; set; }

    }
}
