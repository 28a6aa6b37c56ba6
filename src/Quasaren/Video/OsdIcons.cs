/*
 * Holds one flag, stored inverted so that the default false field means all icons are shown.
 */
using System;

namespace Quasaren.Video
{
	[Serializable]
	public class OsdIcons
	{
		bool noShowAllIcons = false;
		public OsdIcons()
		{
		}

		public bool ShowAllIcons
		{
			get
			{
				return !noShowAllIcons;
			}
			set
			{
				noShowAllIcons = !value;
			}
		}
	}
}
