/*
 * Exposes a single settable User property.
 */
using Quasaren.Common.Base.Accounts;

namespace Quasaren.Common.Interfaces.Users
{
    public interface ICurrentLogin
    {
        User User { get; set; }
    }
}
