using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Day-based playback source that returns frames as DataFrame, or null when no frame is
    /// available.
    /// </summary>
    public interface IPlaybackReader
    {
        bool IsInitialized { get; }

        /// <summary>
        /// Read against BufferSize to give the fill level of the read buffer.
        /// </summary>
        int BufferLoad { get; }

        int BufferSize { get; }

        double ReadingSpeed { get; set; }
        
        ReaderState State { get; }

        ICameraStream Stream { get; }

        bool EnableAudio { get; set; }

        DateTime RecordFrom { get; }

        DateTime RecordTo { get; }

        /// <summary>
        /// Returns false when the day cannot be opened. timeout defaults to 5000.
        /// </summary>
        bool Initialize(DateTime selectDay, int timeout = 5000);
        
        /// <summary>
        /// Получить следующий фрейм из буфера чтения
        /// </summary>
        /// <param name="minDateTime">Минимальное значение времени получения фрейма</param>
        /// <returns>Если фрейм был получен, возвращается фрейм, иначе null</returns>
        DataFrame GetNextFrame(DateTime minDateTime);
        
        /// <summary>
        /// Получить следующий полный фрейм из буфера чтения
        /// </summary>
        /// <param name="minDateTime">Минимальное значение времени получения фрейма</param>
        /// <returns>Если фрейм был получен, возвращается фрейм, иначе null</returns>
        DataFrame GetNextFullVideo(DateTime minDateTime);
        
        /// <summary>
        /// Перемотать к предыдущему фрейму из буфера чтния
        /// </summary>
        /// <returns>Если фрейм был получен, возвращается фрейм, иначе null</returns>
        DataFrame GetPrevFullFrame();
        
        /// <summary>
        /// Перемотать к предыдущему фрейму из буфера чтения
        /// </summary>
        /// <param name="timeMax">Максимальное значение времени получения фрейма</param>
        /// <returns>Если фрейм был получен, возвращается фрейм, иначе null</returns>
        DataFrame GetPrevFullFrame(DateTime timeMax);
        
        /// <summary>
        /// Получить список дней, за которые имеется запись.
        /// </summary>
        List<DateTime> GetAvailableDays();

        /// <summary>
        /// Describes the recording that exists between from and to.
        /// </summary>
        RecRange GetRecordDetails(DateTime from, DateTime to);

        /// <summary>
        /// Ends use of the reader. State has a Released value for this.
        /// </summary>
        void Release();
    }
}
