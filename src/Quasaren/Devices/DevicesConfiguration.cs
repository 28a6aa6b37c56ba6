/*
 * Serializable holder for a list of devices, saved through IConfigurationSave.
 */
using System.Collections.Generic;

using Quasaren.Common.Interfaces;

namespace Quasaren.Devices
{
	[System.Serializable]
	public class DevicesConfiguration : IConfigurationSave
	{
		List<Device> items = new List<Device>();

		public DevicesConfiguration()
		{

		}

		/// <summary>
		/// Copies the given devices into the existing list; the Items setter replaces the list
		/// reference instead.
		/// </summary>
		public DevicesConfiguration(ICollection<Device> devs)
		{
			Items.AddRange(devs);
		}

		public List<Device> Items
		{
			get { return items;}
			set
			{
				items = value;
			}
		}
	}
}
