using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Vss.Server
{
  /// <summary>
  /// Интерфейс класса-источника live потока
  /// </summary>
  public interface ILiveSource : IStreamSource
  {
    /// <summary>
    /// Поток
    /// </summary>
    ILiveStream LiveStream { get; } 
  }
}
