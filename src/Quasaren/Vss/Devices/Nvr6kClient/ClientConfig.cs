namespace Quasaren.Vss.Devices.Nvr6kClient
{
	public class ClientConfig
	{
		/// <summary>
		/// Milliseconds allowed for each recording-span query sent from a channel.
		/// </summary>
		public int PlaybackQueryTimeout { get; set; } = 5000;

		public int PlaybackInitializeTimeout { get; set; } = 6000;

		/// <summary>
		/// Timeouts here are in milliseconds.
		/// </summary>
		public int NetworkTimeout { get; set; } = 5000;

		public int MaxParallelQueries { get; set; } = 10;

		public int PlaybackBufferSize { get; set; } = 100;

		public int PlaybackBufferSizeFullFrameOnlyMin { get; set; } = 10;

		public int PlaybackBufferSizeFullFrameOnlyMax { get; set; } = 50;
	}
}
