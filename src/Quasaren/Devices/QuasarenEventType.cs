/*
 * Kinds of device events: motion, connection changes, alarms, video-settings changes and IO.
 */
namespace Quasaren.Devices
{
	public enum QUASARENEventType
	{
		MoveDetection,
		Disconnected, 
		Connected, 
		Alarm,
		VideoSettingsChanged,
		IO,
	}
}
