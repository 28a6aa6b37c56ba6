/*
 * Values are explicit; motor's 6 has both the car (2) and bike (4) bits set.
 */
namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
	public enum TargetType
	{
		Unknown = 0,
		person = 1,
		car = 2,
		bike = 4,
		motor = 6
	}
}
