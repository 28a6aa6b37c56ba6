/*
 * Enumerations for the client's overall state and for the sub-states of its connection,
 * configuration, download and playback phases; each starts at 1, so a default zero matches no
 * named member.
 */
namespace Quasaren.Net.PlaybackServer.PlayBackClient
{
	public enum StateClient
	{
		notWorking = 1,
		stateConnection = 2,
		stateConfiguration = 3,
		stateDownloadingData = 4,
		stateWaiting = 5,
	}
	public enum StateConnection
	{
		disconnected = 1,
		connecting = 2,
		connected = 3,
	}
	public enum StateConfiguration
	{		
		notConfigured = 1,
		configuring = 2, 
		configured = 3,
	}
	public enum StateDownloadingData
	{
		doingNothing = 1,
		sendingRequest = 2,
		requestSent = 3,
		downloadingData = 4,
	}
	public enum StatePlayback
	{
		play = 1,
		stop = 2,
		pause = 3,
	}
}
