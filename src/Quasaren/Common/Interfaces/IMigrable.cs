/*
 * An asynchronous Migrate call with a bool result, plus a check on whether the firmware is
 * supported.
 */
using System.Threading.Tasks;

namespace Quasaren.Common.Interfaces
{
    public interface IMigrable
    {
        Task<bool> Migrate();
        bool FirmwareIsSupported();
    }
}
