/*
 * Two settable flags: whether the source is available and whether it requires authorization.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IMediaSource
    {
        bool IsAvailable { get; set; }

        bool AuthorizationRequired { get; set; }
    }
}
