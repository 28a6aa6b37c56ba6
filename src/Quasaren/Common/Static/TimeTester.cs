using System;

namespace Quasaren.Common.Static
{
    /// <summary>
    /// Time stamps of working loops, for checking that they still run: TimeStart is set on each
    /// pass of the controller's polling loop.
    /// </summary>
    public static class TimeTester
    {
        public static DateTime TimeStart { get; set; }
    }
}
