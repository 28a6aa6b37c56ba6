/*
 * Settable path with a read-only full form and a list of available paths.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IMediaPath
    {
        string Path { get; set; }
        string FullPath { get; }
        List<string> AvailablePaths { get; }


    }
}
