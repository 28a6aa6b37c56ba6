/*
 * Receives an untyped Pos text update tagged with its source IP string.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IPosTextStream
    {
        void UpdatePosTextStream(Object o, String ip);

    }
}
