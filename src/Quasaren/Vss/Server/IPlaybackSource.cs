using Quasaren.Common.Devices;

namespace Quasaren.Vss.Server
{
  /// <summary>
  /// Интерфейс класса-источника архивного потока
  /// </summary>
  public interface IPlaybackSource : IStreamSource
  {
    /// <summary>
    /// Архивный поток
    /// </summary>
    IPlaybackStream PlaybackStream { get; } 
  }
}
