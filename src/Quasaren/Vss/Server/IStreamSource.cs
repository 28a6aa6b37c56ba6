using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Vss.Server
{
  /// <summary>
  /// Интерфейс класса-источника потока
  /// </summary>
  public interface IStreamSource
  {
    /// <summary>
    /// Поток
    /// </summary>
    ICameraStream Stream { get; }

    /// <summary>
    /// Информация о потоке
    /// </summary>
    StreamDescribe StreamInfo { get; }

    /// <summary>
    /// Получить следующий кадр из потока
    /// </summary>
    /// <returns>Кадр</returns>
    DataFrame NextFrame();

    /// <summary>
    /// Вызывается при каждом проходе сообщения, помогает удерживать канал стрима
    /// Если вызовы Alive невыполняются, то текущий источник автоматически освобождается
    /// После освобождения, обращения к свойствам и методам приводят к исключению
    /// </summary>
    void Alive();
  }
}
