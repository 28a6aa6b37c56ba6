using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Vss.Server
{
  /// <summary>
  /// Источник live потоков (QuasarenServer)
  /// </summary>
  public interface ILiveSourceProvider
  {
    ILiveSource CreateLiveSource(ILiveStream live);
  }

  /// <summary>
  /// Источник архивных потоков (QuasarenServer)
  /// </summary>
  public interface IPlaybackSourceProvider
  {
    IPlaybackSource CreatePlaybackSource(ILiveStream live);
  }

  /// <summary>
  /// Live потоки каналов по их id, с проверкой прав оператора
  /// </summary>
  public interface ILiveStreamProvider
  {
    ILiveStream GetLiveStream(long channelId, bool usePreviewStream, long operatorId);

    bool HasAudioAvailable(long channelId, bool isPreview, long operatorId);
  }
}
