/*
 * Gives the numeric id of the area an event refers to.
 */
namespace Quasaren.Common.VssCommon.VideoEvents
{
    public interface IEventArea
    {
		int AreaId { get; }
    }
}
