/*
 * Exposes separate Bandwidth figures for sending and receiving.
 */
using Quasaren.Common.Base;
namespace Quasaren.Common.Interfaces
{
    public interface IBandwidthInfo
    {
        Bandwidth SendingStats { get; }
        Bandwidth ReceivingStats { get; }
    }
}
