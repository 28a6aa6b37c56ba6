using Quasaren.Common.Structs;

namespace Quasaren.Devices
{
	/// <summary>
	/// Device can read stream names from its configuration.
	/// </summary>
	public interface IGetStreamNames
	{

		/// <summary>
		/// Reads stream names from the device's configuration.
		/// </summary>
		void GetStreamNamesFromConfiguration();

	}


}
