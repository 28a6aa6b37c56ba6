namespace Primitives.Time
{
	/// <summary>
	/// How a time range lies against an interval: wholly outside, wholly inside, or overlapping part of it.
	/// </summary>
	public enum CompartmentsType
	{
		Out,
		In,
		Part
	}
}
