/*
 * Lets a caller plug in a log action that takes a string.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface ILoggable
    {

        Action<string> Log { get; set; }
    }
}
