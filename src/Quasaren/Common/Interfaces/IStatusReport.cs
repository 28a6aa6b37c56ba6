/*
 * Reports HddStatus as a ParamStatus; IChannelStatusReport builds on it.
 */
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces
{
    public interface IStatusReport
    {
        ParamStatus HddStatus { get; }
    }
}
