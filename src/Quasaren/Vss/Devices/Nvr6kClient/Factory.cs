using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
	public static class Factory
	{
		/// <summary>
		/// Uses default ClientConfig values.
		/// </summary>
		public static INvr6kClient CreateClient(Seldelor.Utilities.Logger.ILogger logger) => new N6kClient(logger);

		public static INvr6kClient CreateClient(Seldelor.Utilities.Logger.ILogger logger, ClientConfig configuration) => new N6kClient(logger, configuration);

		/// <summary>
		/// Builds the same client as CreateClient with default configuration.
		/// </summary>
		public static INvr6kClient CreateFakeClient(Seldelor.Utilities.Logger.ILogger logger) => new N6kClient(logger);
	}
}
