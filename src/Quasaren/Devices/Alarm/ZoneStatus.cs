namespace Quasaren.Devices.Alarm
{
	/// <summary>
	/// State of a zone as stored in StructZone.status; a zone starts out closed.
	/// </summary>
	public enum ZoneStatus
	{
		Closed
	}
}
