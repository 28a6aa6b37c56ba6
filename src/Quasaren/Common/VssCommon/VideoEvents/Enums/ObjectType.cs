/*
 * Serializable kinds of detected object, numbered from zero, with all last.
 */
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	[Serializable]
	public enum ObjectType
    {
        Unknown,		
		Person,
		Car,
		Bike,

		Object,
		all
	}
}
