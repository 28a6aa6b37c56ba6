/*
 * Adds SaveQuiet to IClose, a save that reports success as a Boolean.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IQuietClose : IClose
    {
        Boolean SaveQuiet();
    }
}
